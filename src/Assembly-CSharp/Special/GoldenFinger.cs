/*
 * Jumps to the ExMap scene after Game.LoadEx, either on E held plus X pressed or on a two-second
 * press.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class GoldenFinger : MonoBehaviour
{
	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.E) && Input.GetKeyDown(KeyCode.X))
		{
			Count();
		}
	}
	
	public virtual void OnMouseDown()
	{
		// Arms only when acceleration.y is at least 0.9; releasing before two seconds cancels it.
		if (!(Input.acceleration.y < 0.9f))
		{
			Invoke("Count", 2);
		}
	}
	
	public virtual void Count()
	{
		Game.LoadEx();
		StartCoroutine(ScreenUI.self.FadeAndLoad("ExMap"));
	}
	
	public virtual void OnMouseUp()
	{
		CancelInvoke();
	}
}
