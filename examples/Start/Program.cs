// The start: the Unity host's part and no more. It loads the splash scene, runs frames until the
// splash loads the main menu, types the name given on the command line into the first-run input,
// presses OK and prints the greeting the menu shows.
using System;
using UnityEngine;
using UnityEngine.UI;

Engine.Reset();
InputField input = null;
firstInputBtnOk ok = null;
Text greeting = null;
Engine.RegisterScene("splash", () => new GameObject("Splash", typeof(Image), typeof(splashScript)));
Engine.RegisterScene("main", () =>
{
	var panel = new GameObject("PanelFirstInput");
	panel.SetActive(false);
	input = new GameObject("InputFieldFirstInput", typeof(InputField)).GetComponent<InputField>();
	input.transform.parent = panel.transform;
	ok = new GameObject("ButtonOk", typeof(Button), typeof(firstInputBtnOk)).GetComponent<firstInputBtnOk>();
	ok.transform.parent = panel.transform;
	ok.inputText = input;
	var vars = new GameObject("Vars").AddComponent<Vars>();
	vars.firstInputObj = panel;
	vars.inputFieldFirstInput = input.gameObject;
	new GameObject("Settings", typeof(localization), typeof(loadSettings));
	greeting = new GameObject("TextPlayerName", typeof(Text), typeof(playerNameText)).GetComponent<Text>();
});
Application.LoadLevel("splash");
while (Application.loadedLevelName != "main") Engine.Step(0.1f);
Engine.Step();
input.text = args.Length > 0 ? args[0] : "Player";
ok.clickMe();
Engine.Step();
Console.WriteLine(greeting.text);
