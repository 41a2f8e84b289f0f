/*
 * Keeps this object alive across scene loads.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour
{
	public virtual void Start()
	{
		DontDestroyOnLoad(gameObject);
	}
}
