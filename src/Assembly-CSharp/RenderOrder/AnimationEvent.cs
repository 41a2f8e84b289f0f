/*
 * Click-to-resume animation with helpers that pause it, continue the dialog or destroy the object.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class AnimationEvent : MonoBehaviour
{
	private float t;
	
	private Animation anim;
	
	public virtual void Awake()
	{
		anim = GetComponent<Animation>();
	}
	
	public virtual void OnMouseDown()
	{
		if (anim.isPlaying)
		{
			return;
		}
		// Resumes from the time saved by Stop; t is 0 at first, so play starts from the beginning.
		anim[anim.clip.name].time = t;
		anim.Play();
	}
	
	public virtual void Stop()
	{
		t = anim[anim.clip.name].time;
		anim.Stop();
	}
	
	public virtual void End()
	{
		// Skips the current script line before continuing the dialog.
		MainUI.self.dialog.wordID = MainUI.self.dialog.wordID + 1;
		MainUI.self.dialog.Talk();
	}
	
	public virtual void Over()
	{
		Destroy(gameObject);
	}
}
