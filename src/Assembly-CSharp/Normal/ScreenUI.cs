/*
 * Drives a full-screen black image that fades each frame by speed. Positive speed clears the
 * screen and negative speed darkens it. FadeAndLoad darkens, waits, then loads a scene, and the
 * static self lets other scripts start transitions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class ScreenUI : MonoBehaviour
{
	public static ScreenUI self;
	
	public Image black;
	
	private float speed = 1.2f;
	
	public virtual void Awake()
	{
		self = this;
	}
	
	public virtual void Start()
	{
		// Starts fully black and fading clear, so each scene opens with a fade-in.
		ForceFadeOut(false);
	}
	
	public virtual void Update()
	{
		// At 1.2 per second, a full fade takes about 0.83 seconds; alpha is clamped to 0–1.
		float alpha = black.color.a - speed * Time.deltaTime;
		Color color = black.color;
		color.a = alpha;
		black.color = color;
		float clampAlpha = Mathf.Clamp01(black.color.a);
		color = black.color;
		color.a = clampAlpha;
		black.color = color;
	}
	
	public virtual void FadeOut(bool b)
	{
		speed = Mathf.Abs(speed) * ((!b ? 1 : (-1)));
	}
	
	public virtual void ForceFadeOut(bool b)
	{
		int alpha = (b ? 0 : 1);
		Color color = black.color;
		color.a = alpha;
		black.color = color;
		speed = Mathf.Abs(speed) * ((!b ? 1 : (-1)));
	}
	
	public virtual void GoToMap(string map)
	{
		// Makes the overlay block clicks during the transition.
		black.raycastTarget = true;
		StartCoroutine(FadeAndLoad(
				map));
	}
	
	public virtual IEnumerator FadeAndLoad(string map)
	{
		FadeOut(true);
		// 1.1 seconds is longer than the roughly 0.83 seconds a full fade takes, so the screen is
		// black before loading.
		yield return new WaitForSeconds(1.1f);
		SceneManager.LoadScene(map);
	}
	
	public virtual IEnumerator FadeAndLoad(int map)
	{
		FadeOut(true);
		yield return new WaitForSeconds(1.1f);
		SceneManager.LoadScene(map);
	}
	
	public virtual void ToggleFade()
	{
		speed *= -1;
	}
}
