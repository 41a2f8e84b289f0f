/*
 * Manages the choice panel: it tears down the spawned buttons and plays the panel's "OptionIn"
 * animation forward or backward. It also spawns the "Note" prefab for SelectObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class OptionManager : MonoBehaviour
{
	public GameObject optObj;
	
	public Transform group;
	
	private string[] story;
	
	public virtual void Awake()
	{
		story = Game.GetScenario("options");
	}
	
	public virtual void DeleteOption()
	{
		int i;
		// Checks three slots; GetChild throws for an empty or missing slot, and the catch skips
		// that slot.
		for (i = 0; i < 3; i++)
		{
			try
			{
				Destroy(group.GetChild(i).GetChild(0).gameObject);
			}
			catch (System.Exception)
			{
			}
		}
	}
	
	public virtual void SelectObject(string num)
	{
		GameObject clone;
		clone = Instantiate((GameObject)Resources.Load("Note", typeof(GameObject)));
		// Throws FormatException when num is not an integer.
		clone.SendMessage("LoadObjects", int.Parse(num));
	}
	
	public virtual void PlayBack()
	{
		string clipName;
		Animation anim;
		clipName = "OptionIn";
		anim = GetComponent<Animation>();
		// Starting at the clip's end with speed -1 plays the slide-in in reverse.
		anim[clipName].time = anim[clipName].length;
		anim[clipName].speed = -1;
		anim.Play();
	}
	
	public virtual void PlayAnimFromStart()
	{
		Animation anim;
		anim = GetComponent<Animation>();
		// Resets speed to 1, since PlayBack leaves it at -1.
		anim["OptionIn"].speed = 1;
		anim.Rewind();
		anim.Play();
	}
	
	public virtual IEnumerator Wait(float s)
	{
		// Delays only this coroutine and changes nothing.
		yield return new WaitForSeconds(s);
	}
}
