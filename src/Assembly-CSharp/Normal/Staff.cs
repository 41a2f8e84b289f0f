/*
 * Loads the Title scene when Go is called.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class Staff : MonoBehaviour
{
	public virtual void Go()
	{
		SceneManager.LoadScene("Title");
	}
}
