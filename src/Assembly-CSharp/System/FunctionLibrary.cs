/*
 * GameLoad restores the saved state, flags Game.load and fades into the saved scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class FunctionLibrary : MonoBehaviour
{
	public virtual void GameLoad()
	{
		Game.Load();
		Game.load = true;
		StartCoroutine(ScreenUI.self.FadeAndLoad(Game.sav.mapName));
	}
	
	public virtual void PlayTrueScene()
	{
		StartCoroutine(ScreenUI.self.FadeAndLoad("SP"));
	}
}
