/*
 * Holds the game's cross-scene state in static fields, together with the CH1, CH2 and CH3 statics.
 * Save copies that state and the dialog position into a SaveGame object, which it stores as JSON
 * in PlayerPrefs. Load copies the stored values back into the statics, but leaves mapName and ID
 * in sav for the caller to use. It also provides scenario loading by language and lookups by tag
 * for the chapter manager and character.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Game
{
	public static int ch = 0;
	
	public static bool deadEnd = false;
	
	public static int ending = 0;
	
	public static bool load = false;
	
	public static SaveGame sav = new SaveGame();
	
	public static void Restart()
	{
		ch = 0;
		deadEnd = false;
		CH1.first = false;
		CH1.T = System.String.Empty;
		CH2.T = System.String.Empty;
		CH3.bg = 0;
		CH3.T = System.String.Empty;
		CH1.collapse = false;
		CH2.collapse = false;
	}
	
	public static void Save()
	{
		sav.mapName = SceneManager.GetActiveScene().name;
		sav.ID = MainUI.self.dialog.wordID;
		sav.chapter = ch;
		sav.deadEnd = deadEnd;
		sav.firstCH1 = CH1.first;
		sav.tag1 = CH1.T;
		sav.tag2 = CH2.T;
		sav.tag3 = CH3.T;
		sav.coll1 = CH1.collapse;
		sav.coll2 = CH2.collapse;
		sav.roomBG = CH3.bg;
		PlayerPrefs.SetString("Save", JsonUtility.ToJson(sav));
		PlayerPrefs.Save();
	}
	
	public static void Load()
	{
		// Overwrites the shared sav, so sav.mapName and sav.ID then match the stored save.
		JsonUtility.FromJsonOverwrite(PlayerPrefs.GetString("Save"), sav);
		ch = sav.chapter;
		deadEnd = sav.deadEnd;
		CH1.first = sav.firstCH1;
		CH1.T = sav.tag1;
		CH1.collapse = sav.coll1;
		CH2.T = sav.tag2;
		CH2.collapse = sav.coll2;
		CH3.T = sav.tag3;
	}
	
	public static void SaveEnding()
	{
		PlayerPrefs.SetInt("Ending", ending);
	}
	
	public static void LoadEnding()
	{
		ending = PlayerPrefs.GetInt("Ending");
	}
	
	public static void LoadEx()
	{
		ch = 4;
		deadEnd = false;
		CH1.first = true;
		CH1.T = System.String.Empty;
		CH2.T = System.String.Empty;
		CH3.T = System.String.Empty;
		CH3.bg = 0;
	}
	
	public static void DeleteSave()
	{
		// Clears every PlayerPrefs key, including the Ending value as well as the save.
		PlayerPrefs.DeleteAll();
	}
	
	public static Chapter Manager()
	{
		return GameObject.FindWithTag("Manager").GetComponent<Chapter>();
	}
	
	public static Character Chara()
	{
		// Returns null when no object is tagged "Chara", so callers can test the result.
		return (!GameObject.FindWithTag("Chara") ? null : GameObject.FindWithTag("Chara").GetComponent<Character>());
	}
	
	public static string[] GetScenario(string name)
	{
		string text;
		text = Resources.Load< TextAsset >(GetLanguage() + "/Scenario/" + name).text;
		// Splits on '\n' only, so a file with CRLF line endings leaves '\r' on each line.
		return text.Split(new char[]{
					'\n'});
	}
	
	public static string GetLanguage()
	{
		string language;
		language = Application.systemLanguage.ToString();
		// Any system language other than the two Chinese variants falls back to
		// ChineseTraditional.
		return ((language == "ChineseTraditional" || language == "ChineseSimplified") ? language : "ChineseTraditional");
	}
}
