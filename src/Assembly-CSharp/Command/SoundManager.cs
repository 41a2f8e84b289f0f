/*
 * Plays sound effects by index through one shared audio source, reachable through the static self.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SoundManager : MonoBehaviour
{
	public static SoundManager self;
	
	public AudioSource au_se;
	
	public AudioClip[] seList;
	
	public virtual void Awake()
	{
		self = this;
	}
	
	public virtual void PlaySEByNumber(int num)
	{
		au_se.PlayOneShot(seList[num]);
	}
}
