/*
 * Fills a TextMesh from line lineNumber of a localized resource file, turning literal "/n" into
 * newlines; any failure leaves the text unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TextLoader : MonoBehaviour
{
	public string path;
	
	public int lineNumber;
	
	public virtual void OnValidate()
	{
		string article;
		try
		{
			article = Resources.Load< TextAsset >(Game.GetLanguage() + "/" + path).text;
			GetComponent<TextMesh>().text = article.Split(new char[]{
						'\n'})[lineNumber].Replace("/n", "\n");
		}
		catch (System.Exception)
		{
		}
	}
}
