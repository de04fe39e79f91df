// The start: the host's part of Unity. It lays out one scene with every script on it and plays it,
// a frame of 0.02 s a line of standard input: the keys held, pause, play, a scene number, began:X, ended:X.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	static void Main (string[] args) {
		bool endless = args.Contains("endless");
		StartGame buttons = Lay(endless);
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Input.held = new HashSet<string>(words);
			Input.touches = words.Where(w => w.Contains(':')).Select(Touch).ToArray();
			foreach (string word in words) {
				if (word == "pause") buttons.pause(0);
				if (word == "play") buttons.play(0);
				if (int.TryParse(word, out int level)) buttons.ChangeToScene(level);
			}
			// A level load has emptied the scene: lay it again, as that level would be.
			if (Host.Frame(0.02f)) buttons = Lay(endless);
			if (Host.frameCount % 25 == 0 && GameObject.Find("Player") is GameObject player)
				Host.Show("Player at " + player.transform.position);
		}
	}

	static Touch Touch (string word) {
		string[] parts = word.Split(':');
		float x = float.Parse(parts[1], CultureInfo.InvariantCulture);
		return new Touch { phase = parts[0] == "began" ? TouchPhase.Began : TouchPhase.Ended, position = new Vector2 { x = x } };
	}

	static GameObject Thing (string name, float x, float y) {
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, 0);
		return thing;
	}

	static Text Label (string name) => Thing(name, 0, 0).AddComponent<Text>();

	static GameObject Cloud (float x, float y) {
		GameObject cloud = Thing("Cloud", x, y);
		cloud.tag = "Cloud";
		cloud.AddComponent<Collider>();
		cloud.AddComponent<AudioSource>();
		cloud.AddComponent<Sound>();
		return cloud;
	}

	// Lays the scene afresh, its public fields wired as Unity's inspector would; returns the buttons.
	public static StartGame Lay (bool endless) {
		Host.Empty();
		GameObject goal = Thing("Goal1", 20, 1);
		goal.tag = "Goal";
		goal.AddComponent<Collider>();
		GameObject player = Thing("Player", 0, 1);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		dynamic mover = endless ? player.AddComponent<PlayerMovmentB>() : player.AddComponent<PlayerMovment>();
		mover.target = goal.transform;
		mover.win = Thing("win", 0, 0);
		mover.win.SetActive(false);
		mover.MM = Thing("MM", 0, 0);
		Score score = player.AddComponent<Score>();
		score.counttext = Label("counttext");
		score.highscoretext = Label("highscoretext");
		Complet complet = player.AddComponent<Complet>();
		complet.CompleteL1 = Label("CompleteL1");
		complet.CompleteL2 = Label("CompleteL2");
		complet.CompleteL3 = Label("CompleteL3");
		complet.CompleteL4 = Label("CompleteL4");
		complet.CompleteL5 = Label("CompleteL5");
		Cloud(0, 0).AddComponent<Destroy>();
		Cloud(5, 0).AddComponent<Destroy1>();
		Cloud(10, 0).AddComponent<CloudMove>();
		Cloud(15, 0).AddComponent<Rotate1>();
		for (int i = 1; i <= 7; i++) Thing("P" + i, 9 + i, 0);
		GameObject spawner = Thing("Spawner", 5, 2);
		spawner.AddComponent<Collider>();
		spawner.AddComponent<Boundless>();
		StartGame buttons = Thing("Buttons", 0, 0).AddComponent<StartGame>();
		buttons.player = player;
		buttons.Pause = Thing("Pause", 0, 0);
		buttons.Play = Thing("Play", 0, 0);
		buttons.Play.SetActive(false);
		Thing("Ads", 0, 0).AddComponent<BannerAds>();
		Thing("Panel", 0, 0).AddComponent<Swipe>().minSwipeDistX = 50;
		return buttons;
	}
}
