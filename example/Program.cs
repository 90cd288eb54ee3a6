// The start: builds the main menu scene, then plays it from typed lines, an action a line.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu scene by hand, then replays it from text: each line's first word picks an
/// action, and one or more frames follow. A frame steps the menu controller before the level-image
/// panel and advances the shared Time.time by Time.timeScale/64, so this loop drives all the
/// scripts' timing.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Run (Console.In);
	}

	public static void Run (TextReader input)
	{
		var menu = new GameObject ("MainMenu").AddComponent<MainMenuController> ();
		menu.gameObject.AddComponent<AudioSource> ();
		menu.clickSound = new AudioClip { name = "click" };
		menu.loadingSplash = new GameObject ("LoadingSplash");
		menu.mainMenuPanel = new GameObject ("MainMenuPanel");
		menu.fadePanel = new GameObject ("FadePanel");
		menu.fadePanel.AddComponent<EasyTween> ();
		menu.levelSelectPanel = new GameObject ("LevelSelectPanel");
		menu.levelSelectPanel.SetActive (false);
		menu.levelsPanel = new GameObject ("LevelsPanel");
		menu.levelsPanel.SetActive (false);
		var list = menu.levelsPanel.AddComponent<RectTransform> ();
		list.localPosition = new Vector3 (0, 600, 0);
		menu.levelsPanel.AddComponent<AudioSource> ();
		var panel = menu.levelsPanel.AddComponent<SetLevelImage> ();
		panel.levelsImage = new GameObject ("LevelImage").AddComponent<Image> ();
		panel.levelImage = new Sprite [5];
		menu.levels = new GameObject [5];
		for (int i = 0; i < 5; i++)
		{
			panel.levelImage [i] = new Sprite { name = "level" + (i + 1) };
			menu.levels [i] = new GameObject ("Level" + (i + 1));
			menu.levels [i].AddComponent<Button> ();
		}
		for (string line; (line = input.ReadLine ()) != null;)
		{
			var words = line.Split (' ');
			// The do-while below runs at least once, so each line, even wait 0, costs one frame.
			int frames = 1;
			switch (words [0])
			{
				case "SetImage": panel.SetImage (int.Parse (words [1])); break;
				case "PlayAudio": panel.PlayAudio (new AudioClip { name = words [1] }); break;
				case "scroll": list.localPosition = new Vector3 (0, float.Parse (words [1]), 0); break;
				// At 64 frames a second, wait 5 gives 320 frames, which is five seconds at time
				// scale 1; the fraction is cut, so wait 5.1 gives 326.
				case "wait": frames = (int) (float.Parse (words [1]) * 64); break;
				// Any other word must name a public parameterless method of the menu; an unknown
				// name makes GetMethod return null and the call throw.
				default: menu.GetType ().GetMethod (words [0]).Invoke (menu, null); break;
			}
			do
			{
				menu.Step ();
				panel.Step ();
				Time.time += Time.timeScale / 64;
			}
			while (--frames > 0);
		}
	}
}
