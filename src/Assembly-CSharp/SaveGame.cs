/*
 * Serializable snapshot of scene, dialog line, chapter flags and tags that Game writes to
 * PlayerPrefs as JSON.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SaveGame
{
	public string mapName;
	
	public int ID;
	
	public int chapter;
	
	public bool deadEnd;
	
	public bool firstCH1;
	
	public bool coll1;
	
	public bool coll2;
	
	public string tag1 = System.String.Empty;
	
	public string tag2 = System.String.Empty;
	
	public string tag3 = System.String.Empty;
	
	public int roomBG;
}
