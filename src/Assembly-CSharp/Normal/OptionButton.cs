/*
 * Choice button holding a script label; clicking it hides the choices and resumes the dialog
 * there.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public partial class OptionButton : MonoBehaviour
{
	private string command;
	
	internal OptionManager manager;
	
	/// <summary>
	/// Static, so one click disables every button until SetText on new choices re-enables them.
	/// </summary>
	public static bool enable = true;
	
	public virtual void SetText(string t)
	{
		GetComponentInChildren<Text>().text = t;
		enable = true;
	}
	
	public virtual void SetCommand(string t)
	{
		command = t;
	}
	
	public virtual void CheckCommand()
	{
		MainUI.self.dialog.enabled = true;
		// Destroy takes effect at frame end, so the lines after this still run.
		manager.DeleteOption();
		MainUI.self.dialog.Talk(command);
	}
	
	public virtual void OnMouseUpAsButton()
	{
		if (!enable)
		{
			return;
		}
		manager.PlayBack();
		CheckCommand();
		GetComponent<AudioSource>().Play();
		enable = false;
	}
}
