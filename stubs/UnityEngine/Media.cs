// Stand-in for Unity's media and effect components. Art and sound are blank here, a name each: nothing is
// drawn, played or animated; the components keep the state that the game's scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public void Play () { }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Canvas : Behaviour { }

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool> ();
		public bool GetBool (string name) => parameters.TryGetValue (name, out bool v) && v;
		public void SetBool (string name, bool value) => parameters [name] = value;
		public void SetTrigger (string name) => parameters [name] = true;
	}

	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		// A Vector2 in Unity. Nothing integrates it: there is no physics here.
		public Vector3 velocity;

		public void AddForce (Vector3 force, ForceMode2D mode)
		{
			if (mode == ForceMode2D.Impulse)
				velocity = velocity + force;
		}
	}
}
