// A plain stand-in for the Unity engine, which is not rebuilt: sound and animation that take time,
// plain physics and sight, and plain holders of what the scripts set and read. There is no art:
// clips and textures are names with a length.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	/// <summary>Plays until the clip's length has passed, unless it loops; a new clip stops it.</summary>
	public class AudioSource : Behaviour
	{
		AudioClip current;
		public float volume = 1, pitch = 1;
		public bool loop, playOnAwake;
		bool playing;
		float end;

		public AudioClip clip
		{
			get { return current; }
			set
			{
				if (value != current)
					playing = false;
				current = value;
			}
		}

		public bool isPlaying { get { return playing && (loop || Time.time < end); } }

		public void Play()
		{
			if (clip == null)
				return;
			playing = true;
			end = Time.time + clip.length;
			Engine.Print("sound: " + name + " plays " + clip.name);
		}

		public void Stop() { playing = false; }

		public void PlayOneShot(AudioClip c) { Engine.Print("sound: " + name + " plays " + c.name); }
	}

	public class AudioListener : Behaviour { }

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public object parameter;
	}

	public class AnimationClip : Object
	{
		public float length;
		public List<AnimationEvent> events = new List<AnimationEvent>();
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }

		public AnimationClip At(float time, string function, object parameter = null)
		{
			events.Add(new AnimationEvent { time = time, functionName = function, parameter = parameter });
			return this;
		}
	}

	/// <summary>Plays one clip at a time and calls its events on the object's scripts when their time comes.</summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public List<AnimationClip> clips = new List<AnimationClip>();
		AnimationClip playing;
		float time;

		public bool isPlaying { get { return playing != null; } }
		public void Play() { Play(clip); }
		public void Play(string name) { Play(clips.Concat(new[] { clip }).FirstOrDefault(c => c != null && c.name == name)); }
		public void Stop() { playing = null; }

		/// <summary>A clip that is already playing goes on without rewinding.</summary>
		void Play(AnimationClip c)
		{
			if (c == null || c == playing)
				return;
			playing = c;
			time = -1;
			Engine.Print("anim: " + name + " plays " + c.name);
		}

		internal override void Tick()
		{
			AnimationClip c = playing;
			if (c == null || !enabled)
				return;
			float from = time < 0 ? -1 : time;
			time = from < 0 ? Time.deltaTime : time + Time.deltaTime;
			bool done = time >= c.length;
			if (done)
				playing = null;
			foreach (AnimationEvent e in c.events.ToArray())
				if (e.time > from && (e.time <= time || done))
					Engine.SendToObject(gameObject, e.functionName, e.parameter);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class Shader : Object { }

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Color color = Color.white;

		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { float v; floats.TryGetValue(property, out v); return v; }
		public void SetTexture(string property, Texture value) { textures[property] = value; }
	}

	/// <summary>Visible while it is inside an enabled camera's field of view.</summary>
	public class Renderer : Behaviour
	{
		public Material material = new Material();
		internal bool visible;
	}

	public class Projector : Behaviour
	{
		public Material material = new Material();
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.gray;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public Ray ViewportPointToRay(Vector3 p)
		{
			float spread = 2 * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			return new Ray(transform.position, transform.rotation * new Vector3((p.x - .5f) * spread, (p.y - .5f) * spread, 1));
		}

		internal bool Sees(Vector3 p)
		{
			Vector3 d = (p - transform.position).normalized;
			return Vector3.Dot(d, transform.forward) >= System.Math.Cos(fieldOfView * System.Math.PI / 360);
		}
	}

	/// <summary>An axis-aligned box around the object's position.</summary>
	public class Collider : Behaviour
	{
		public bool isTrigger;
		public Vector3 center, size = Vector3.one;

		internal Vector3 Min { get { return transform.position + center - Half; } }
		internal Vector3 Max { get { return transform.position + center + Half; } }
		/// <summary>
		/// Scale is applied but rotation is ignored, so the box always stays axis-aligned. Unity's
		/// BoxCollider turns with its transform.
		/// </summary>
		Vector3 Half { get { Vector3 s = transform.localScale; return new Vector3(size.x * s.x, size.y * s.y, size.z * s.z) / 2; } }

		internal bool Overlaps(Collider o)
		{
			Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class BoxCollider : Collider { }

	/// <summary>Moves, stands on the ground at y = 0 and enters triggers.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded;
		HashSet<Collider> inside = new HashSet<Collider>();

		public CharacterController()
		{
			center = new Vector3(0, 1, 0);
			size = new Vector3(.5f, 2, .5f);
		}

		/// <summary>
		/// Solid colliders never block the move here, unlike Unity's CharacterController. The only
		/// ground is the plane y = 0.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position;
			bool above = p.y >= 0;
			p += motion;
			isGrounded = above && p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
			Collider[] now = Physics.Live().Where(c => c.isTrigger && c != this && c.Overlaps(this)).ToArray();
			foreach (Collider c in now)
				if (!inside.Contains(c))
					Engine.SendToObject(c.gameObject, "OnTriggerEnter", this);
			// Leaving a trigger sends nothing here, whereas Unity sends OnTriggerExit.
			inside = new HashSet<Collider>(now);
		}
	}

	/// <summary>Falls when it uses gravity and is not kinematic, and says when it lands at y = 0.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true, isKinematic;
		public Vector3 velocity;

		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }

		internal override void Tick()
		{
			Vector3 p = transform.position;
			if (isKinematic)
				return;
			if (useGravity && p.y > 0)
				velocity.y -= 9.81f * Time.deltaTime;
			if (velocity.magnitude == 0)
				return;
			bool above = p.y > 0;
			p += velocity * Time.deltaTime;
			// Only the plane y = 0 stops the body; other colliders do not, unlike Unity.
			if (p.y <= 0)
			{
				p.y = 0;
				velocity = Vector3.zero;
				if (above)
					Engine.SendToObject(gameObject, "OnCollisionEnter");
			}
			transform.position = p;
		}
	}

	/// <summary>Moves straight to its destination at its speed.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3? destination;

		/// <summary>
		/// Always returns true, and the agent then moves in a straight line. Unity's agent follows
		/// a path on the baked NavMesh and can return false.
		/// </summary>
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		internal override void Tick()
		{
			if (enabled && destination.HasValue)
				transform.position = Vector3.MoveTowards(transform.position, destination.Value, speed * Time.deltaTime);
		}
	}

	public static class Physics
	{
		internal static IEnumerable<Collider> Live()
		{
			return Engine.Live(typeof(Collider)).Cast<Collider>().Where(c => c.enabled);
		}

		/// <summary>Hits the nearest active box on a layer of the mask.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int mask)
		{
			hit = new RaycastHit { distance = distance };
			foreach (Collider c in Live().Where(c => (mask >> c.gameObject.layer & 1) != 0))
			{
				float near = 0, far = distance;
				Vector3 min = c.Min, max = c.Max;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float o = ray.origin[axis], d = ray.direction[axis], lo = min[axis], hi = max[axis];
					if (System.Math.Abs(d) < 1e-6f)
					{
						if (o < lo || o > hi)
							far = -1;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (near <= far && (hit.collider == null || near < hit.distance))
					hit = new RaycastHit { collider = c, distance = near };
			}
			return hit.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Live().Where(c =>
			{
				Vector3 min = c.Min, max = c.Max;
				Vector3 closest = new Vector3(System.Math.Max(min.x, System.Math.Min(position.x, max.x)),
					System.Math.Max(min.y, System.Math.Min(position.y, max.y)), System.Math.Max(min.z, System.Math.Min(position.z, max.z)));
				return Vector3.Distance(closest, position) <= radius;
			}).ToArray();
		}
	}
}
