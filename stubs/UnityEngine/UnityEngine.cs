// A stand-in for Unity's UnityEngine, not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public AudioSource audio => gameObject.audio;
	}

	public class GameObject {
		public bool active = true;
		List<Component> components = new() { new Transform() };

		public GameObject(params Component[] added) {
			components.AddRange(added);
			components.ForEach(component => component.gameObject = this);
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		T Get<T>() where T : Component => (T)GetComponent(typeof(T));
		public Transform transform => Get<Transform>();
		public Renderer renderer => Get<Renderer>();
		public Animation animation => Get<Animation>();
		public AudioSource audio => Get<AudioSource>();
		public ParticleEmitter particleEmitter => Get<ParticleEmitter>();
	}

	public class Transform : Component {
		public float x, y, z;

		public void Translate(float x, float y, float z) {
			this.x += x;
			this.y += y;
			this.z += z;
		}
	}

	public class Renderer : Component {
		public Material material = new();
	}

	public class Material {
		public Color? color;
	}

	public enum Color { red, white, blue }

	public class Animation : Component {
		public string clip, playing;
		public float length = 1, end;
		Dictionary<string, AnimationState> states = new();

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();
		public void Play() => CrossFade(clip);
		public bool IsPlaying(string name) => name == playing && Time.time < end;

		public void CrossFade(string name) {
			var state = this[name];
			playing = name;
			// Unlike Unity's blended CrossFade, this switches at once and only sets an end time
			// from length and the speed's direction; IsPlaying just compares the clock with it.
			end = Time.time + length * (state.speed < 0 ? state.normalizedTime : 1 - state.normalizedTime);
			state.normalizedTime = 0;
		}
	}

	public class AnimationState {
		public float speed = 1, normalizedTime;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public int oneShots;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => oneShots++;
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
	}

	public class Texture {}
	public class AudioClip {}
	public record WaitForSeconds(float seconds);
	public record struct Vector2(float x, float y);
	public record struct Rect(float x, float y, float width, float height);
	public enum TouchPhase { Stationary, Moved }
	public record struct Touch(TouchPhase phase, Vector2 deltaPosition);

	public static class Time {
		/// <summary>
		/// A plain field that only the caller advances; Unity's Time.time is read-only and moved by
		/// the engine.
		/// </summary>
		public static float time;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Input {
		public static Touch[] touches = {};
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}

	public static class GUI {
		public static Vector2? click;

		public static bool Button(Rect rect, Texture image) => click is Vector2 at
			&& at.x >= rect.x && at.x < rect.x + rect.width && at.y >= rect.y && at.y < rect.y + rect.height;
	}
}
