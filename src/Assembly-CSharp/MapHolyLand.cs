/*
 * Swaps in sprite sp only when Game.ch is 5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MapHolyLand : MonoBehaviour
{
	public Sprite sp;
	
	public virtual void Start()
	{
		if (Game.ch == 5)
		{
			GetComponent<SpriteRenderer>().sprite = sp;
		}
	}
}
