// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, MonoBehaviour),
// with only what the game's scripts and the example host call. It is not a rebuilt engine: the frame loop
// that drives it is UnityEngine.SceneManagement.SceneManager.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed or missing object tests false.
		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject copy = (original as GameObject).Copy (original.name + "(Clone)");
			SceneManager.Enter (copy);
			return copy as T;
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate (original);
			(copy as GameObject).transform.position = position;
			(copy as GameObject).transform.rotation = rotation;
			return copy;
		}

		// Takes effect at the end of the frame, or after t seconds of scaled time.
		public static void Destroy (Object obj, float t = 0) => SceneManager.Destroy (obj as GameObject, t);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		GameObject () { }

		// A new object joins the loaded scene.
		public GameObject (string name)
		{
			this.name = name;
			Add (new RectTransform ());
			SceneManager.roots.Add (transform);
		}

		// Every transform is a RectTransform, as the scripts ask UI objects for one.
		public Transform transform => (Transform)components [0];
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) => active = value;

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = Add (new T ());
			if (c is MonoBehaviour m)
				SceneManager.Added (m);
			return c;
		}

		T Add<T> (T c) where T : Component
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// An object of the loaded scene that is active in the hierarchy.
		public static GameObject Find (string name)
		{
			foreach (GameObject g in SceneManager.All ())
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		// A deep copy with its children and components; MonoBehaviours keep their field values.
		internal GameObject Copy (string copyName)
		{
			GameObject g = new GameObject { name = copyName, active = active };
			foreach (Component c in components)
				g.Add (c.Clone ());
			foreach (Transform child in transform.children)
				child.gameObject.Copy (child.gameObject.name).transform.SetParent (g.transform);
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		internal virtual Component Clone () => (Component)MemberwiseClone ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs the routine at once up to its first yield; the frame loop resumes it.
		public Coroutine StartCoroutine (IEnumerator routine) => SceneManager.Run (this, routine);
		public void InvokeRepeating (string methodName, float time, float repeatRate) => SceneManager.Repeat (this, methodName, time, repeatRate);
		public void CancelInvoke (string methodName) => SceneManager.Cancel (this, methodName);
		public static void print (object message) => Debug.Log (message);

		internal override Component Clone ()
		{
			MonoBehaviour m = (MonoBehaviour)base.Clone ();
			m.awoken = m.started = false;
			return m;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 position, localPosition, localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent => parentTransform;
		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public Vector3 up => rotation * new Vector3 (0, 1, 0);

		// The list that holds this transform: its parent's children, or the scene's roots.
		List<Transform> Siblings => parentTransform != null ? parentTransform.children : SceneManager.roots;

		public void SetParent (Transform p)
		{
			Siblings.Remove (this);
			parentTransform = p;
			Siblings.Add (this);
		}

		public void SetAsFirstSibling ()
		{
			if (Siblings.Remove (this))
				Siblings.Insert (0, this);
		}

		internal override Component Clone ()
		{
			Transform t = (Transform)base.Clone ();
			t.parentTransform = null;
			t.children = new List<Transform> ();
			return t;
		}
	}

	public class RectTransform : Transform
	{
		// A Vector2 in Unity; the scripts mix it with Vector3.
		public Vector3 anchoredPosition;
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }
}
