/*
 * Fades its sprite by 0.05 each frame, not per second, so from full opacity it is destroyed after
 * 20 frames.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpriteFadeOut : MonoBehaviour
{
	private float speed = 0.05f;
	
	public virtual void Update()
	{
		float alpha = GetComponent<SpriteRenderer>().color.a - speed;
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = alpha;
		GetComponent<SpriteRenderer>().color = color;
		if (!(GetComponent<SpriteRenderer>().color.a > 0))
		{
			Destroy(gameObject);
		}
	}
}
