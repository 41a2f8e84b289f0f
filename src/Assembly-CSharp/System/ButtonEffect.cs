/*
 * Shrinks the object to scaleRate while pressed and restores unit scale on release; the original
 * scale is not kept.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ButtonEffect : MonoBehaviour
{
	public float scaleRate = 0.9f;
	
	public virtual void ScaleDown()
	{
		transform.localScale = Vector3.one * scaleRate;
	}
	
	public virtual void ScaleUp()
	{
		transform.localScale = Vector3.one;
	}
	
	public virtual void OnMouseDown()
	{
		ScaleDown();
	}
	
	public virtual void OnMouseUp()
	{
		ScaleUp();
	}
}
