/*
 * Sets the renderer's sorting order once and reapplies alpha to the TextMesh every frame,
 * overriding other colour changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FixRender : MonoBehaviour
{
	public int order;
	
	public float alpha;
	
	public virtual void Awake()
	{
		GetComponent<Renderer>().sortingOrder = order;
	}
	
	public virtual void Update()
	{
		float targetAlpha = alpha;
		Color color = GetComponent<TextMesh>().color;
		color.a = targetAlpha;
		GetComponent<TextMesh>().color = color;
	}
}
