/*
 * Map node states; their integer values index MapButton's states sprites.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum MapState
{
	Unknown,
	Incomplete,
	Complete
}
