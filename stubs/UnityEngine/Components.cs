// Stand-in for the Unity 4 engine's built-in components (Rigidbody, Collider, Renderer and Material,
// AudioSource and AudioClip, Camera, Animator) and WaitForEndOfFrame. There is no sound device and
// no renderer: sound is not played and a material only keeps its texture offsets.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Moves its object by its velocity in each physics step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	/// <summary>A trigger box of the given size (times the object's scale) around the object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		Vector3 center;
		Vector3 half;

		/// <summary>Takes the box's place and size for this physics step.</summary>
		internal void Measure()
		{
			center = transform.position;
			Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2f;
			half = new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z));
		}

		internal bool Overlaps(Collider other)
		{
			return System.Math.Abs(center.x - other.center.x) <= half.x + other.half.x
				&& System.Math.Abs(center.y - other.center.y) <= half.y + other.half.y
				&& System.Math.Abs(center.z - other.center.z) <= half.z + other.half.z;
		}
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			return offsets.TryGetValue(propertyName, out offset) ? offset : Vector2.zero;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
	}

	public class AudioClip : Object
	{
	}

	/// <summary>No sound device: a shot is not played.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	/// <summary>A perspective camera looking along +z from its position.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>Half the view's width and height at one unit in front of the camera.</summary>
		Vector2 Extent()
		{
			float tan = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0);
			return new Vector2(tan * Screen.width / Screen.height, tan);
		}

		Vector3 Direction(Vector3 screen)
		{
			Vector2 e = Extent();
			return new Vector3((screen.x / Screen.width * 2f - 1f) * e.x, (screen.y / Screen.height * 2f - 1f) * e.y, 1f);
		}

		/// <summary>The point at screen.z units in front of the camera under the screen pixel.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + Direction(position) * position.z;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, Direction(position));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			Vector2 e = Extent();
			return new Vector3((d.x / d.z / e.x + 1f) / 2f * Screen.width, (d.y / d.z / e.y + 1f) / 2f * Screen.height, d.z);
		}
	}

	/// <summary>
	/// Keeps its parameters. The host gives it, as the animation clips would, which parameter value
	/// calls which method of the object after how many frames.
	/// </summary>
	public class Animator : Behaviour
	{
		struct Clip
		{
			public string parameter;
			public int value;
			public string method;
			public int frames;
		}

		List<Clip> clips = new List<Clip>();
		readonly Dictionary<string, int> values = new Dictionary<string, int>();
		readonly List<KeyValuePair<int, string>> pending = new List<KeyValuePair<int, string>>();

		/// <summary>Host: when the parameter takes this value, the method is called frames later.</summary>
		public void AddEvent(string parameter, int value, string method, int frames)
		{
			clips.Add(new Clip { parameter = parameter, value = value, method = method, frames = frames });
		}

		public void SetBool(string name, bool value) { Set(name, value ? 1 : 0); }

		public void SetInteger(string name, int value) { Set(name, value); }

		void Set(string name, int value)
		{
			int old;
			if (values.TryGetValue(name, out old) && old == value) return;
			values[name] = value;
			foreach (Clip c in clips)
			{
				if (c.parameter == name && c.value == value)
					pending.Add(new KeyValuePair<int, string>(Time.frameCount + c.frames, c.method));
			}
		}

		internal void Tick()
		{
			foreach (KeyValuePair<int, string> e in pending.ToArray())
			{
				if (e.Key > Time.frameCount) continue;
				pending.Remove(e);
				gameObject.SendMessage(e.Value);
			}
		}

		internal override void CopyTo(Component clone)
		{
			base.CopyTo(clone);
			((Animator)clone).clips = new List<Clip>(clips);
		}
	}

	/// <summary>A coroutine that yields this resumes at the end of the frame.</summary>
	public sealed class WaitForEndOfFrame
	{
	}
}
