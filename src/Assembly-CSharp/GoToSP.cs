/*
 * Fades out and loads the SP scene when clicked.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GoToSP : MonoBehaviour
{
	public virtual void OnMouseUpAsButton()
	{
		StartCoroutine(ScreenUI.self.FadeAndLoad("SP"));
	}
}
