// Stand-in for the Master Audio plug-in, which is not on this machine: a sound is printed, not played.
using System;

namespace DarkTonic.MasterAudio {
	public class MasterAudio {
		public static void PlaySound(string sType){
			Console.WriteLine("Sound "+sType);
		}
	}
}
