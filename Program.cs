// The start: builds the menu scene, then runs frames and the handlers named on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using WordSearch;

static class Program {

	const float Step = 0.02f;

	static void Main()
	{
		var ui = new GameObject("UI");
		var tweens = ui.AddComponent<iTweenController>();
		var words = ui.AddComponent<WordSearchController>();
		tweens.TheTitleUI = new GameObject("Title").AddComponent<RectTransform>();
		tweens.GameLevelUI = new GameObject("GameLevel").AddComponent<RectTransform>();
		tweens.CategoryUI = new GameObject("Category").AddComponent<RectTransform>();
		tweens.PlayImage = new GameObject("PlayImage");
		tweens.CharacterImage = new GameObject("CharacterImage");

		var buttons = new[] { "Easy", "Medium", "Hard", "Classic", "Timed", "Sequential" }.Select((label, i) => {
			var button = new GameObject(label) { tag = i < 3 ? "GameLevelButton" : "GameModeButton" };
			var text = new GameObject("Label");
			text.AddComponent<Text>().text = label;
			text.transform.SetParent(button.transform);
			var highlight = new GameObject("Highlight");
			highlight.transform.SetParent(button.transform);
			highlight.SetActive(false);
			return button;
		}).ToArray();

		var menu = new GameObject("SideMenu").AddComponent<MenuToggle>();
		var sound = new GameObject("Sound");
		sound.AddComponent<AudioSource>();
		var random = sound.AddComponent<SoundRandom>();
		random.Clips = new[] { "Sound1", "Sound2", "Sound3" }.Select(name => new AudioClip { name = name }).ToArray();
		var click = new GameObject("Button");
		click.AddComponent<AudioSource>().clip = new AudioClip { name = "Click" };

		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		MonoBehaviour[] handlers = { tweens, ui.AddComponent<AdMobBanner>(), ui.AddComponent<AdMobIntersitialController>(), words, menu, random };
		Engine.Frame(Step);

		for(string line; (line = Console.ReadLine()) != null; )
		{
			var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(parts.Length == 0) continue;
			var handler = handlers.FirstOrDefault(h => h.GetType().GetMethod(parts[0]) != null);
			if(parts[0] == "wait") {
				for(int i = (int)Math.Round(float.Parse(parts[1]) / Step); i > 0; i--) Engine.Frame(Step);
			}else if(parts[0] == "Escape") {
				Engine.Frame(Step, KeyCode.Escape);
			}else if(handler != null) {
				EventSystem.current.currentSelectedGameObject = click;
				handler.GetType().GetMethod(parts[0]).Invoke(handler, parts.Skip(1).Select(a => (object)int.Parse(a)).ToArray());
				Engine.Frame(Step);
			}
			Console.WriteLine(string.Format("title {0:0} level {1:0} category {2:0} menu {3:0} | {4} | difficulty {5} mode {6} | play {7:0.00} character {8:0.0}",
				tweens.TheTitleUI.position.x, tweens.GameLevelUI.position.x, tweens.CategoryUI.position.x, menu.transform.position.x,
				string.Join(" ", buttons.Select(b => b.name + (b.transform.GetChild(1).gameObject.activeSelf ? "*" : ""))),
				words.SelectedDifficulty, words.SelectedMode,
				tweens.PlayImage.transform.localScale.x, tweens.CharacterImage.transform.localRotation.eulerAngles.z));
		}
	}
}
