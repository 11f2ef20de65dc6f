/// <summary>
/// One shared instance whose OilPesent returns the saved user's oil value.
/// </summary>
public class OilAdder {
	private static OilAdder sington=new OilAdder();
	public static OilAdder GetSington(){
		return sington;
	}
	public float OilPesent(){
		return Main.Sington().GetUserData().oil;
	}
}
