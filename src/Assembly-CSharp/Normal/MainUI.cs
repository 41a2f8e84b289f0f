/*
 * Scene UI hub for the dialog box, saving, returning to title and a scrolling history log. The
 * history text is also kept in the static histxt, so Start can restore it after a scene load.
 * Dialog calls AddHistory for every spoken line.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class MainUI : MonoBehaviour
{
	public static MainUI self;
	
	public GameObject dia;
	
	public Dialog dialog;
	
	public string[] st;
	
	public GameObject his;
	
	private string fullText;
	
	private int subID = 0;
	
	public static string histxt;
	
	private bool tPrint;
	
	private bool tSkip;
	
	public virtual void Awake()
	{
		self = this;
	}
	
	public virtual void Start()
	{
		if (his)
		{
			// Restores the history log carried over from the previous scene.
			his.GetComponentInChildren<Text>().text = histxt;
		}
	}
	
	public virtual void BackToTitle()
	{
		StartCoroutine(ScreenUI.self.FadeAndLoad("Title"));
	}
	
	public virtual void Save()
	{
		transform.Find("Saved").GetComponent<Animation>().Play();
		Game.Save();
	}
	
	public virtual void OpenHistory()
	{
		his.SetActive(true);
		RectTransform rect = his.GetComponentInChildren<Text>().transform.parent.GetComponent<RectTransform>();
		Vector2 position = rect.anchoredPosition;
		// Resets the log's scroll to the top each time it opens.
		position.y = 0;
		rect.anchoredPosition = position;
	}
	
	public virtual void CloseHistory()
	{
		his.SetActive(false);
	}
	
	public virtual void HistoryDrag()
	{
		RectTransform rect = his.GetComponentInChildren<Text>().transform.parent.GetComponent<RectTransform>();
		Vector2 position;
		if (Input.touchCount == 1)
		{
			float scrollY = Input.GetTouch(0).deltaPosition.y;
			float touchY = rect.anchoredPosition.y + scrollY;
			position = rect.anchoredPosition;
			position.y = touchY;
			rect.anchoredPosition = position;
		}
		if (Input.GetAxis("Mouse Y") != 0)
		{
			// Mouse vertical movement is scaled by 50, then the combined offset is clamped to
			// between -1000 and 0.
			float mouseScrollY = Input.GetAxis("Mouse Y") * 50;
			float mouseY = rect.anchoredPosition.y + mouseScrollY;
			position = rect.anchoredPosition;
			position.y = mouseY;
			rect.anchoredPosition = position;
		}
		float clampedY = Mathf.Clamp(rect.anchoredPosition.y, -1000, 0);
		position = rect.anchoredPosition;
		position.y = clampedY;
		rect.anchoredPosition = position;
	}
	
	public virtual void AddHistory(string str)
	{
		if (!his)
		{
			return;
		}
		Text textComp;
		string[] lineText;
		textComp = his.GetComponentInChildren<Text>();
		// The first call splits an empty log into one empty entry, so the first saved line follows
		// a leading newline.
		lineText = textComp.text.Split(new char[]{
					'\n'});
		textComp.text = System.String.Empty;
		// Once the log has 15 lines, the oldest is dropped before appending, so it stays at 15.
		if (lineText.Length <= 14)
		{
			for (int i = 0; i < lineText.Length; i++)
			{
				textComp.text = textComp.text + (lineText[i] + "\n");
			}
		}
		else
		{
			for (int i = 1; i < lineText.Length; i++)
			{
				textComp.text = textComp.text + (lineText[i] + "\n");
			}
		}
		if (str.IndexOf("<color") >= 0)
		{
			// Closes a colour tag, because the stored line does not include one.
			textComp.text = textComp.text + (str + "</color>");
		}
		else
		{
			textComp.text = textComp.text + str;
		}
		histxt = textComp.text;
	}
}
