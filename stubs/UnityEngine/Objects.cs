// Stand-in for the Unity engine: objects, components, the transform hierarchy, renderers, audio, cameras and GUI elements.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Only a null reference is false here; in Unity a destroyed object also compares false.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }

		// every object of the loaded level of that type, as an array of that element type
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in GameObject.all)
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				found.AddRange(go.components.FindAll(c => type.IsInstanceOfType(c)));
			}
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(result);
			return result;
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		/// <summary>
		/// Every object ever made is searched by exact name here, while Unity searches only active
		/// objects and treats a name containing '/' as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return all.Find(go => go.name == name); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = components.FindAll(c => type.IsInstanceOfType(c));
			foreach (Transform child in transform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public Component GetComponent(string type) { return gameObject.components.Find(c => c.GetType().Name == type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Application.StartCoroutine(routine); }

		/// <summary>
		/// Writes straight to the console, where Unity sends the message to Debug.Log.
		/// </summary>
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// setting the parent keeps the world place; children follow their parent
		public Transform parent
		{
			get { return parentTransform; }
			// World position and rotation are kept, but localScale is left as it was, while Unity
			// also adjusts the scale to keep the world scale.
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal Vector3 lossyScale { get { return parent ? Vector3.Scale(parent.lossyScale, localScale) : localScale; } }

		public Vector3 position
		{
			get { return parent ? parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition) : localPosition; }
			set
			{
				if (!parent) { localPosition = value; return; }
				Vector3 local = Quaternion.Inverse(parent.rotation) * (value - parent.position);
				Vector3 scale = parent.lossyScale;
				localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation
		{
			get { return parent ? parent.rotation * localRotation : localRotation; }
			set { localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			if (relativeTo == Space.Self) localRotation = localRotation * turn;
			else rotation = turn * rotation;
		}
	}

	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public Color GetColor(string propertyName) { Color color; colors.TryGetValue(propertyName, out color); return color; }
		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { float value; floats.TryGetValue(propertyName, out value); return value; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 offset; offsets.TryGetValue(propertyName, out offset); return offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		/// <summary>
		/// Returns the shared first entry of materials, while Unity's material makes a copy for
		/// this renderer on first use.
		/// </summary>
		public Material material { get { return materials[0]; } }
	}

	public class AudioSource : Behaviour
	{
		float playVolume = 1;
		float playsFrom = float.PositiveInfinity;

		public float volume { get { return playVolume; } set { playVolume = Mathf.Clamp01(value); } }
		/// <summary>
		/// With no clip length, this stays true until Stop, while in Unity a clip that does not
		/// loop stops playing when it ends.
		/// </summary>
		public bool isPlaying { get { return Time.time >= playsFrom; } }

		public void Play() { playsFrom = Time.time; }
		public void PlayDelayed(float delay) { playsFrom = Time.time + delay; }
		public void Stop() { playsFrom = float.PositiveInfinity; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Fixed at Unity's default vertical angle of 60 degrees and cannot be changed here.
		/// </summary>
		const float fieldOfView = 60;

		// the first enabled camera tagged MainCamera
		public static Camera main
		{
			get { return (Camera)Array.Find(FindObjectsOfType(typeof(Camera)), c => ((Camera)c).enabled && ((Camera)c).tag == "MainCamera"); }
		}

		static Vector2 Extent()
		{
			float height = MathF.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
			return new Vector2(height * Screen.width / Screen.height, height);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector2 extent = Extent();
			Vector3 direction = new Vector3((2 * position.x / Screen.width - 1) * extent.x, (2 * position.y / Screen.height - 1) * extent.y, 1);
			// The ray starts at the camera position, while in Unity it starts on the near clipping
			// plane.
			return new Ray(transform.position, transform.rotation * direction);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector2 extent = Extent();
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / local.z / extent.x + 1) * Screen.width / 2, (local.y / local.z / extent.y + 1) * Screen.height / 2, local.z);
		}
	}

	public class GUILayer : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		// screen pixels, origin bottom left
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}
}
