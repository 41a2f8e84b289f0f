/*
 * Fades out and loads the DogHouse scene when clicked.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MapBtnDogHouse : MonoBehaviour
{
	public virtual void OnMouseUpAsButton()
	{
		StartCoroutine(ScreenUI.self.FadeAndLoad("DogHouse"));
	}
}
