using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Dialog : MonoBehaviour
{
	public MainUI ui;
	
	public Text textBox;
	
	public OptionManager option;
	
	internal string[] story;
	
	private string fullText;
	
	internal int wordID = 0;
	
	private int subID = 0;
	
	private Coroutine t_wait;
	
	private Coroutine t_print;
	
	public virtual void Next()
	{
		if (RuntimeServices.EqualityOperator(t_wait, null) && enabled)
		{
			if (!RuntimeServices.EqualityOperator(t_print, null))
			{
				ShowAll();
			}
			else
			{
				Talk();
				return;
			}
		}
	}
	
	public virtual void Talk(string T)
	{
		wordID = Array.IndexOf<string>(story, "#" + T);
		Talk();
	}
	
	public virtual void ShowAll()
	{
		if (fullText.IndexOf(">") != -1)
		{
			textBox.text = fullText + "</color>";
		}
		else
		{
			textBox.text = fullText;
		}
		StopPrint();
	}
	
	public virtual void StartWait(float time)
	{
		t_wait = StartCoroutine(Wait(
				time));
	}
	
	public virtual IEnumerator Wait(float time)
	{
		yield return new WaitForSeconds(time);
		t_wait = null;
		Talk();
	}
	
	public virtual void StartPrint()
	{
		t_print = StartCoroutine(Print());
	}
	
	public virtual void StopPrint()
	{
		if (!RuntimeServices.EqualityOperator(t_print, null))
		{
			StopCoroutine(t_print);
		}
		t_print = null;
	}
}
