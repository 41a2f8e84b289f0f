/*
 * Component with empty Start and Update; it adds no behaviour.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ExUI : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
}
