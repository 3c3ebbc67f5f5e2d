/*
 * Plays the host's part: loads the scene that the scripts expect and runs it on commands read from
 * standard input (tap X Y, tilt X Y Z, wait S), printing the camera, the dice and the ads on screen.
 */
using System;
using AdsSdk;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Load();
		for (string line; (line = Console.ReadLine()) != null; )
		{
			Console.Write(Run(line));
		}
	}

	public static void Load()
	{
		Scene.objects.Clear();
		Scene.routines.Clear();
		Ad.ads.Clear();
		Input.acceleration = Vector3.zero;
		Camera.main = new Camera();
		Scene.objects.Add(new GameObject("Main Camera", "MainCamera", new Vector3(0, 10, 0), Camera.main, new CameraController()));
		Scene.objects.Add(new GameObject("Table", "Untagged", Vector3.zero, new Collider { size = new Vector3(40, 1, 40) }));
		Scene.objects.Add(new GameObject("Managers", "Untagged", Vector3.zero, new GameManager(), new AdManager()));
		foreach (string name in new[] { "Dado_4", "Dado_6", "Dado_8", "Dado_10_2", "Dado_10_1", "Dado_12", "Dado_20" })
		{
			Resources.assets[name] = new GameObject(name, "Dado", new Vector3(0, 1, 0),
				new Collider { size = new Vector3(1, 1, 1) }, new Rigidbody(), new DiceController());
		}
	}

	public static string Run(string command)
	{
		string[] words = command.Split(' ');
		if (words[0] == "tilt")
		{
			Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
		}
		if (words[0] == "tap")
		{
			Input.touches = new[] { new Touch { position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0) } };
		}
		for (int frames = words[0] == "wait" ? (int)Math.Round(float.Parse(words[1]) / Time.deltaTime) : words[0] == "tap" ? 1 : 0; frames > 0; frames--)
		{
			Scene.Frame();
			Ad.Turn();
		}
		string screen = "camera " + Camera.main.transform.position + "\n";
		foreach (GameObject die in GameObject.FindGameObjectsWithTag("Dado"))
		{
			screen += die.name + " " + die.transform.position + "\n";
		}
		foreach (Ad ad in Ad.ads.FindAll(ad => ad.onScreen))
		{
			screen += "ad " + ad.adUnitId + " " + ad.format + "\n";
		}
		return screen;
	}
}
