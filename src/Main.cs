/*
 * The first Sington call loads gde_data and reads the item keyed user; each later call returns the
 * same Main and the same user object.
 */
using System.Collections.Generic;
using GameDataEditor;

public class Main {
	private static Main sington;
	private GDEUserData userData;
	public static Main Sington(){
		if(sington==null){
			GDEDataManager.Init("gde_data");
			sington=new Main();
			GDEDataManager.DataDictionary.TryGetCustom("user",out sington.userData);
		}
		return sington;
	}
	public List<string> GetKeysBySchema(string schema){
		return GDEDataManager.GetKeysBySchema(schema);
	}
	public GDEUserData GetUserData(){
		return userData;
	}
}
