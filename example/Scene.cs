// The scene's part: builds a script's object with the components it asks for and wires its
// public fields, as Unity's editor would, then steps frames at a fixed step.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene {

	public const float gStep = 0.02f;

	// Empties the scene, then builds the script's object at (-1, -1, -1) with two AudioSources.
	public static MonoBehaviour Build (Type script) {
		PlayerLoop.Clear();
		GameObject go = new GameObject(script.Name);
		go.transform.position = new Vector3(-1f, -1f, -1f);
		go.AddComponent<AudioSource>();
		go.AddComponent<AudioSource>();
		FieldInfo[] fields = script.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		// A private component field is one the script gets from its own object, in Awake or Start.
		foreach (FieldInfo field in fields)
			if (!field.IsPublic && typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType != typeof(AudioSource))
				go.AddComponent(field.FieldType);
		MonoBehaviour behaviour = (MonoBehaviour)go.AddComponent(script);
		int spawnPoints = 0;
		foreach (FieldInfo field in fields) {
			if (!field.IsPublic)
				continue;
			if (field.FieldType == typeof(Transform)) {
				spawnPoints++;
				GameObject spawnPoint = new GameObject(field.Name);
				spawnPoint.transform.position = new Vector3(spawnPoints, 2 * spawnPoints, 3 * spawnPoints);
				field.SetValue(behaviour, spawnPoint.transform);
			}
			if (field.FieldType == typeof(GameObject))
				field.SetValue(behaviour, new GameObject(field.Name));
			if (field.FieldType == typeof(Sprite[])) {
				Sprite[] sprites = new Sprite[11];
				for (int i = 0; i < sprites.Length; i++)
					sprites[i] = new Sprite { name = "" + i };
				field.SetValue(behaviour, sprites);
			}
		}
		return behaviour;
	}

	public static void Frames (float seconds) {
		for (int i = (int)Math.Round(seconds / gStep); i > 0; i--)
			PlayerLoop.Step(gStep);
	}
}
