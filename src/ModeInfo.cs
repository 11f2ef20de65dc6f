// The mode that the cover screen chose.
public class ModeInfo {
	private static ModeInfo sington=new ModeInfo();
	public bool freeMode;
	public static ModeInfo GetSington(){
		return sington;
	}
	public bool IsInFreeMode(){
		return freeMode;
	}
}
