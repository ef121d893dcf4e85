// The host's part for the menu scene, as Unity would run it: a GameObject with menu3, an AudioSource and
// its click clip, at 1920x1080 on a fresh save; a frame, then a click on locked level 3 and on level 1.
using System;
using System.Linq;
using UnityEngine;

var menuObject = new GameObject("Menu");
var audio = menuObject.AddComponent<AudioSource>();
var menu = menuObject.AddComponent<menu3>();
menu.mySound = new AudioClip { name = "click" };
menu.customButton_lock = new GUIStyle();
Screen.SetResolution(1920, 1080, true);
PlayerPrefs.DeleteAll();

Host.Step();
Console.WriteLine($"locks drawn: {GUI.drawn.Count(c => c.style == menu.customButton_lock)}");
var levels = GUI.drawn.Take(8).Select(c => c.rect).ToArray();

foreach (int level in new[] { 3, 1 }) {
	var button = levels[level - 1];
	Input.mousePosition = new Vector3(button.x + button.width / 2, Screen.height - button.y - button.height / 2, 0);
	Input.mouseReleased = true;
	Host.Step();
	Console.WriteLine($"level {level} clicked: loads {Application.loadedLevelName ?? "nothing"}, click played: {audio.oneShot != null}");
}
