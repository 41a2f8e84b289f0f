/*
 * Steps through a scenario script line by line, and a marker on each line picks what happens.
 * Lines starting with "#" are labels that are skipped, "@" sends a message to the Chapter object,
 * "?" builds choice buttons, "~" pauses, ">" moves to the next chapter's scene, an empty line
 * hides the dialog box, and any other line is typed out. Next either finishes the current typing
 * or advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public partial class Dialog : MonoBehaviour
{
	public MainUI ui;
	
	public Text textBox;
	
	public OptionManager option;
	
	internal string[] story;
	
	private string fullText;
	
	internal int wordID = 0;
	
	private int subID = 0;
	
	private Coroutine t_wait;
	
	private Coroutine t_print;
	
	public virtual void Next()
	{
		// Input is dropped during a "~" pause, and while choices are shown, because choices
		// disable this component.
		if (t_wait == null && enabled)
		{
			if (t_print != null)
			{
				ShowAll();
			}
			else
			{
				Talk();
				return;
			}
		}
	}
	
	public virtual void Talk(string T)
	{
		// Jumps to the "#" label line, and Talk then skips past label lines to the first real
		// line.
		wordID = Array.IndexOf<string>(story, "#" + T);
		Talk();
	}
	
	public virtual void Talk()
	{
		string line;
		while (story[wordID].StartsWith("#"))
		{
			wordID++;
		}
		line = story[wordID];
		if (line == System.String.Empty)
		{
			ui.dia.SetActive(false);
		}
		else if (line[0] == '@')
		{
			wordID++;
			// For "@Foo 3" the message Foo gets the int 3, for "@Foo bar" it gets the string
			// "bar", and a bare "@Foo" is sent with no argument.
			string[] command = line.Substring(1).Split(' ');
			int number;
			if (command.Length == 1)
			{
				Game.Manager().SendMessage(command[0]);
			}
			else if (int.TryParse(command[1], out number))
			{
				Game.Manager().SendMessage(command[0], number);
			}
			else
			{
				Game.Manager().SendMessage(command[0], command[1]);
			}
		}
		else if (line[0] == '?')
		{
			wordID++;
			// Stays disabled until an OptionButton re-enables it and calls Talk with the chosen
			// label.
			enabled = false;
			string[] choices = line.Substring(1).Split('|');
			for (int i = 0; i < choices.Length; i++)
			{
				// Each choice is "text=label", and button i is placed under slot i of the option
				// group.
				string[] choice = choices[i].Split('=');
				OptionButton button = Instantiate(option.optObj, option.group.GetChild(i)).GetComponent<OptionButton>();
				button.manager = option;
				button.SetText(choice[0]);
				button.SetCommand(choice[1]);
			}
			option.PlayAnimFromStart();
		}
		else if (line[0] == '~')
		{
			wordID++;
			StartWait(float.Parse(line.Substring(1)));
		}
		else if (line[0] == '>')
		{
			// wordID is not advanced, because the scene load replaces this dialog.
			Game.ch++;
			ScreenUI.self.GoToMap(line.Substring(1));
		}
		else
		{
			ui.dia.SetActive(true);
			fullText = line;
			ui.AddHistory(fullText);
			wordID++;
			if (Game.Chara())
			{
				// The speaker is highlighted when the line starts with the manager's N string.
				Game.Chara().Bright(line.StartsWith(Game.Manager().N));
			}
			StartPrint();
		}
	}
	
	public virtual IEnumerator Print()
	{
		string close = fullText.StartsWith("<color") ? "</color>" : System.String.Empty;
		// For a line starting with "<color", typing begins after the first ">", so the opening tag
		// appears whole, and the closing tag keeps the markup valid: "<color=red>Hi" first shows
		// "<color=red>H</color>".
		for (subID = close == System.String.Empty ? 0 : fullText.IndexOf(">") + 1; subID < fullText.Length;)
		{
			subID++;
			textBox.text = fullText.Substring(0, subID) + close;
			yield return new WaitForSeconds(0.05f);
		}
		t_print = null;
	}
	
	public virtual void ShowAll()
	{
		// Unlike Print, this appends the closing tag whenever a ">" appears anywhere in the line.
		if (fullText.IndexOf(">") != -1)
		{
			textBox.text = fullText + "</color>";
		}
		else
		{
			textBox.text = fullText;
		}
		StopPrint();
	}
	
	public virtual void StartWait(float time)
	{
		t_wait = StartCoroutine(Wait(
				time));
	}
	
	public virtual IEnumerator Wait(float time)
	{
		yield return new WaitForSeconds(time);
		t_wait = null;
		// Continuing here means the script resumes by itself after the pause, with no click.
		Talk();
	}
	
	public virtual void StartPrint()
	{
		t_print = StartCoroutine(Print());
	}
	
	public virtual void StopPrint()
	{
		if (t_print != null)
		{
			StopCoroutine(t_print);
		}
		t_print = null;
	}
}
