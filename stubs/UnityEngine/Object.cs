// Stand-in for the Unity engine (no Unity here): the object, component and scene-graph types that
// the scripts in src/ use. Awake, Start, Update and coroutines are driven by Engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled {
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine> ();

		/// <summary>Runs the routine to its first yield now; Engine steps it on from the next frame.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine, frame = Engine.frameCount };
			if (Engine.Step (coroutine)) {
				coroutines.Add (coroutine);
			}
			return coroutine;
		}

		public void StopCoroutine (IEnumerator routine)
		{
			coroutines.RemoveAll (coroutine => coroutine.routine == routine);
		}

		public void StopAllCoroutines ()
		{
			coroutines.Clear ();
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal float secondsLeft;
		internal int frame;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>Every object here carries a RectTransform, as the UI objects of a canvas do.</summary>
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<RectTransform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Activating an object that was never active wakes its scripts at once, as Unity does.</summary>
		public void SetActive (bool value)
		{
			active = value;
			if (value) {
				Engine.AwakePending ();
			}
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		/// <summary>Searches this object, then its active children depth first.</summary>
		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found == null && child.gameObject.activeInHierarchy) {
					found = child.gameObject.GetComponentInChildren<T> ();
				}
			}
			return found;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour) {
				Engine.behaviours.Add (behaviour);
				Engine.AwakePending ();
			}
			return component;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				parentTransform?.children.Add (this);
			}
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}
}
