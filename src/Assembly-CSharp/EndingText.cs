/*
 * Runs a click-driven ending sequence from the ED3 scenario, one line per click. A line that
 * parses as an integer fades in that character sprite, "E" plays the animation, and any other line
 * types out one character every 0.05 seconds. While a typing or fade coroutine runs, t_print or
 * t_fade is non-null and clicks are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public partial class EndingText : MonoBehaviour
{
	public string[] article;
	
	public UnityEngine.UI.Text textBlock;
	
	public SpriteRenderer[] chara;
	
	public Animation ani;
	
	private int ID = 0;
	
	private string fullText;
	
	private Coroutine t_print;
	
	private Coroutine t_fade;
	
	public virtual void Awake()
	{
		article = Game.GetScenario("ED3");
	}
	
	public virtual void OnMouseDown()
	{
		if (t_print != null || t_fade != null)
		{
			return;
		}
		Next();
		ID = ID + 1;
	}
	
	public virtual void Next()
	{
		int n;
		if (int.TryParse(article[ID], out n))
		{
			t_fade = StartCoroutine(FadeIn(n));
		}
		else if (article[ID] == "E")
		{
			ani.Play();
		}
		else
		{
			fullText = article[ID];
			StartPrint();
		}
	}
	
	public virtual IEnumerator Print()
	{
		// Starting at length 1 adds one character per step, so "abc" shows "a", then "ab", then
		// "abc".
		for (int i = 1; i <= fullText.Length; i++)
		{
			textBlock.text = fullText.Substring(0, i);
			yield return new WaitForSeconds(0.05f);
		}
		t_print = null;
	}
	
	public virtual IEnumerator FadeIn(int i)
	{
		// Alpha rises by 0.015 each frame, so from 0 it reaches 1 after about 67 frames; clearing
		// t_fade lets clicks through again.
		while (true)
		{
			Color color = chara[i].color;
			color.a = chara[i].color.a + 0.015f;
			chara[i].color = color;
			if (!(chara[i].color.a < 1))
			{
				StopCoroutine(t_fade);
				t_fade = null;
				break;
			}
			yield return null;
		}
	}
	
	public virtual void StartPrint()
	{
		Stop();
		t_print = StartCoroutine(Print());
	}
	
	public virtual void Stop()
	{
		if (t_print != null)
		{
			StopCoroutine(t_print);
		}
		t_print = null;
	}
}
