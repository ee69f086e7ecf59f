// Stand-in for the Unity engine: the components that the scripts reach through the Unity 4 shortcuts.
// Nothing is drawn or heard and no physics is simulated: each keeps the state that the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
		public int sortingOrder { get; set; }
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Shader shader { get; set; }

		// The scripts only ask for "_Color", which is color.
		public Color GetColor(string propertyName) => color;
		public void SetColor(string propertyName, Color value) => color = value;
	}

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	// A clip is art that this project lacks: a state is a blank placeholder, 1 second long unless the host's side sets length.
	public class AnimationState
	{
		public bool enabled { get; set; }
		public float time { get; set; }
		public float speed { get; set; } = 1;
		public WrapMode wrapMode { get; set; }
		public float length { get; set; } = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

		// Stops the other states; a state already playing is not rewound.
		public void Play(string animation)
		{
			foreach (var other in states.Keys.Where(k => k != animation).ToList())
				Stop(other);
			var state = this[animation];
			if (!state.enabled) {
				state.enabled = true;
				state.time = 0;
			}
		}

		public void CrossFade(string animation, float fadeLength = 0.3f) => Play(animation);

		public void Stop(string name)
		{
			this[name].enabled = false;
			this[name].time = 0;
		}

		internal void Advance(float deltaTime)
		{
			foreach (var state in states.Values.Where(s => s.enabled)) {
				state.time += deltaTime * state.speed;
				if (state.wrapMode != WrapMode.Loop && state.time >= state.length) {
					state.enabled = false;
					state.time = 0;
				}
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	// A force adds force / mass x 0.02 s to the velocity; nothing moves a body but the scripts and MovePosition.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float mass { get; set; } = 1;
		public bool isKinematic { get; set; }

		public Vector2 position => transform.position;

		public void AddForce(Vector2 force) => velocity += force / mass * 0.02f;

		public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1;

		public void AddForce(Vector3 force) => velocity += force / mass * 0.02f;

		public void AddTorque(Vector3 torque) => angularVelocity += torque / mass * 0.02f;
	}

	// A box centred on the transform.
	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public Vector2 size { get; set; } = new Vector2(1, 1);

		internal bool Contains(Vector2 point, Vector2 extent) =>
			System.Math.Abs(point.x - transform.position.x) < (size.x + extent.x) / 2 &&
			System.Math.Abs(point.y - transform.position.y) < (size.y + extent.y) / 2;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	// Moves the transform and stops at the ground plane y = 0, where it is grounded.
	public class CharacterController : Component
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			var moved = transform.position + motion;
			isGrounded = moved.y <= 0;
			if (isGrounded)
				moved.y = 0;
			transform.position = moved;
		}
	}

	// Orthographic, looking along z.
	public class Camera : Behaviour
	{
		// The first enabled camera tagged "MainCamera", as in Unity.
		public static Camera main => Host.objects.Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c && c.enabled);

		public float fieldOfView { get; set; } = 60;
		public float orthographicSize { get; set; } = 5;

		float UnitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + new Vector3(
			(position.x - Screen.width / 2f) * UnitsPerPixel, (position.y - Screen.height / 2f) * UnitsPerPixel, position.z);

		public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(
			(position.x - transform.position.x) / UnitsPerPixel + Screen.width / 2f,
			(position.y - transform.position.y) / UnitsPerPixel + Screen.height / 2f, position.z - transform.position.z);
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
		public Vector2 pixelOffset { get; set; }
		public int fontSize { get; set; }
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}
}
