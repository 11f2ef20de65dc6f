/*
 * One car's data as plain public fields: lock state, prices, level and upgrade cost, speed and
 * handling values, the paints, wheels and boards it offers, and those now fitted.
 */
using System.Collections.Generic;

namespace GameDataEditor {
	public class GDECarData {
		public string Key;
		public string toshow;
		public bool isunlcok;
		public int money;
		public string buycarneedrealmoney;
		public string buycarkeykey;
		public int nowLevel;
		public int upDateMoney;
		public float speed;
		public float speedAdd;
		public float handl;
		public float handlAdd;
		public List<string> paint_list;
		public List<string> wheel_list;
		public List<string> borad_list;
		public string nowpaint;
		public string nowwheel;
		public string nowborad;
	}
}
