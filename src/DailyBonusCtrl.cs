/*
 * Tells whether the saved bonus day equals today's local date, compared as yyyy-MM-dd text.
 */
using System;

public class DailyBonusCtrl {
	public static bool IsGot(){
		return Main.Sington().GetUserData().dailyday==DateTime.Today.ToString("yyyy-MM-dd");
	}
}
