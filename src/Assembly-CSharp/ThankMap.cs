/*
 * Returns to Title on click, but Update stays disabled for the first 0.8 seconds, so clicks in
 * that window are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ThankMap : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		enabled = false;
		yield return new WaitForSeconds(0.8f);
		enabled = true;
	}
	
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			StartCoroutine(ScreenUI.self.FadeAndLoad("Title"));
		}
	}
}
