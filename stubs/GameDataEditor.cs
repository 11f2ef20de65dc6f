// Stand-in for the Game Data Editor plug-in, which is not on this machine: it reads the game's data,
// a JSON list of items with their Key, Schema and fields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameDataEditor {
	public class GDEDataManager {
		public static readonly GDEDataManager DataDictionary=new GDEDataManager();
		private static List<JsonElement> items;
		public static void Init(string dataFile){
			items=JsonSerializer.Deserialize<List<JsonElement>>(File.ReadAllText(AppContext.BaseDirectory+"Resources/"+dataFile+".json"));
		}
		public static List<string> GetKeysBySchema(string schema){
			return items.Where(i=>i.GetProperty("Schema").GetString()==schema).Select(i=>i.GetProperty("Key").GetString()).ToList();
		}
		public bool TryGetCustom<T>(string key,out T data){
			data=items.Where(i=>i.GetProperty("Key").GetString()==key).Select(i=>i.Deserialize<T>(new JsonSerializerOptions{IncludeFields=true})).FirstOrDefault();
			return data!=null;
		}
	}
}
