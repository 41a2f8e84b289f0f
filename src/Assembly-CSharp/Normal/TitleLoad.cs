/*
 * Sets up the title screen from PlayerPrefs. It shows the load button when a save exists, and
 * shows startrue or redirects to TrueTitle depending on the stored Ending value.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class TitleLoad : MonoBehaviour
{
	public GameObject load;
	
	public GameObject startrue;
	
	public virtual void Awake()
	{
		int ending;
		ending = PlayerPrefs.GetInt("Ending");
		if (PlayerPrefs.GetString("Save") != System.String.Empty)
		{
			load.SetActive(true);
		}
		// With Over unset (0) and Ending at least 8, the scene jumps to TrueTitle; otherwise it
		// jumps only when Ending is at least 16.
		if (PlayerPrefs.GetInt("Over") == 0 && PlayerPrefs.GetInt("Ending") >= 8)
		{
			SceneManager.LoadScene("TrueTitle");
		}
		else
		{
			if (PlayerPrefs.GetInt("Ending") >= 8)
			{
				startrue.SetActive(true);
			}
			if (ending >= 16)
			{
				SceneManager.LoadScene("TrueTitle");
			}
		}
	}
}
