/*
 * Map node that picks its sprite from chapter progress and loads its chapter scene.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MapButton : MonoBehaviour
{
	public int id;
	
	public MapState mode = new MapState();
	
	public Sprite[] states;
	
	public virtual void Start()
	{
		// Chapters below Game.ch are complete and the current one is incomplete; later ones stay
		// Unknown, value 0.
		if (Game.ch > id)
		{
			mode = MapState.Complete;
		}
		else if (Game.ch == id)
		{
			mode = MapState.Incomplete;
		}
		GetComponent<SpriteRenderer>().sprite = states[(int)mode];
	}
	
	public virtual void OnMouseUpAsButton()
	{
		if (mode == MapState.Unknown)
		{
			return;
		}
		// Build index is id + 2, so id 1 loads scene 3.
		StartCoroutine(ScreenUI.self.FadeAndLoad(id + 2));
	}
}
