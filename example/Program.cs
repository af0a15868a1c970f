// The engine's part, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Each input line drives one frame and prints that frame's status line, until input ends.
var scene = new Scene();
for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(scene.Frame(line));

public class Scene {
	Exploder exploder = new Exploder { water = new GameObject(new ParticleEmitter()) };
	unerInterface ui = new unerInterface {
		clickSound = new AudioClip(),
		WindowObj = new GameObject(new Renderer(), new Animation { clip = "Explode" }),
		TableObj = new GameObject(new Renderer(), new Animation { clip = "Explode" }) { active = false }
	};
	List<(IEnumerator routine, float due)> waiting = new();

	public Scene() {
		// Adding the behaviours to GameObjects sets their gameObject, which Start, audio and the
		// status line rely on.
		new GameObject(exploder, new Animation(), new AudioSource());
		new GameObject(ui, new AudioSource());
		exploder.Start();
		ui.Start();
	}

	public string Frame(string line) {
		var word = line.Split(' ');
		float Number(int index) => float.Parse(word[index]);
		// Input lasts one frame: "touch N" gives N touches with zero delta, "drag x y" gives one
		// moved touch, and anything else gives none; GUI.click is cleared the same way.
		Input.touches = new Touch[word[0] == "touch" ? (int)Number(1) : 0];
		if (word[0] == "drag") Input.touches = new[] { new Touch(TouchPhase.Moved, new Vector2(Number(1), Number(2))) };
		GUI.click = word[0] == "click" ? new Vector2(Number(1), Number(2)) : null;
		if (word[0] == "wait") Time.time += Number(1);
		if (line == "tap exploder") Run(exploder.OnMouseDown());
		if (line == "tap interface") ui.OnMouseDown();
		// FindAll takes a snapshot, so a routine requeued in this loop waits at least one more
		// frame; only "wait" lines advance time.
		foreach (var due in waiting.FindAll(routine => routine.due <= Time.time)) {
			waiting.Remove(due);
			Run(due.routine);
		}
		exploder.Update();
		ui.Update();
		ui.OnGUI();
		return $"exploder {Clip(exploder.gameObject)}, water {On(exploder.water.particleEmitter.emit)}, sound {On(exploder.audio.isPlaying)}"
			+ $" | {Model("window", ui.WindowObj)} | {Model("table", ui.TableObj)} | interface sound {On(ui.audio.isPlaying)}, clicks {ui.audio.oneShots}";
	}

	void Run(IEnumerator routine) {
		// If the routine yields, Current must be a WaitForSeconds; e.g. 1 second at time 2 queues
		// it for time 3.
		if (routine.MoveNext()) waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
	}

	static string On(bool on) => on ? "on" : "off";

	static string Clip(GameObject model) {
		var animation = model.animation;
		// With nothing played yet, playing is null and end is 0, so this reads "still".
		return animation.IsPlaying(animation.playing) ? animation.playing + " x" + animation[animation.playing].speed : "still";
	}

	static string Model(string name, GameObject model) {
		var color = model.renderer.material.color;
		var at = model.transform;
		return $"{name} {(model.active ? "shown" : "hidden")}{(color == null ? "" : " " + color)} ({at.x}, {at.y}, {at.z}) {Clip(model)}";
	}
}
