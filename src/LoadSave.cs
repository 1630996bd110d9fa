using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

/// <summary>
/// Keeps the Variables record, the worn costumes and the owned costumes as files under
/// Application.persistentDataPath.
/// </summary>
public static class LoadSave {

	[System.Serializable]
	class Costumes {
		public List<int> codes = new List<int>();
	}

	static string path(string file){
		Directory.CreateDirectory(Application.persistentDataPath);
		return Path.Combine(Application.persistentDataPath, file);
	}

	static T load<T>(string file) where T : new(){
		return File.Exists(path(file)) ? JsonUtility.FromJson<T>(File.ReadAllText(path(file))) : new T();
	}

	static void save(string file, object record){
		File.WriteAllText(path(file), JsonUtility.ToJson(record));
	}

	/// <summary>
	/// "tutorial" is l000; "level001" to "level030" are l001 to l030.
	/// </summary>
	static FieldInfo levelField(string levelName){
		return typeof(Variables).GetField("l" + (levelName == "tutorial" ? "000" : levelName.Substring(5)));
	}

	public static Variables loadGame(){
		return load<Variables>("game.json");
	}

	public static void saveGame(Variables savedGame, int crystals, string levelName){
		levelField(levelName).SetValue(savedGame, crystals);
		save("game.json", savedGame);
	}

	public static int loadCrystalsFromLevel(string levelName){
		return (int)levelField(levelName).GetValue(loadGame());
	}

	public static void saveLastLevel(Variables savedGame){
		save("game.json", savedGame);
	}

	/// <summary>
	/// The worn codes in slot order: hat, shirt, belt, sword, pants, shoes.
	/// </summary>
	public static List<int> loadCostume(){
		Costumes worn = load<Costumes>("worn.json");
		return worn.codes.Count == 0 ? new List<int> {0,0,0,0,0,0} : worn.codes;
	}

	public static void saveCostume(int hat, int shirt, int belt, int sword, int pants, int shoes){
		save("worn.json", new Costumes { codes = new List<int> {hat, shirt, belt, sword, pants, shoes} });
	}

	/// <summary>
	/// The codes of the costumes found in chests.
	/// </summary>
	public static List<int> loadCostumes(){
		return load<Costumes>("owned.json").codes;
	}

	public static void addCostume(int id){
		Costumes owned = load<Costumes>("owned.json");
		if(!owned.codes.Contains(id)){
			owned.codes.Add(id);
			save("owned.json", owned);
		}
	}

	public static bool checkCostumes(int id){
		return loadCostumes().Contains(id);
	}
}
