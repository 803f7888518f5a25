// Stand-in for the Unity engine (not Unity): the scene's objects and components, kept in memory.
// Only the members that the game's scripts call; nothing is drawn, played or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Copies the original's GameObject with its components into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The rotation argument is ignored in this stub, and children of the source are not
			// copied; Unity sets the copy's rotation and copies the whole hierarchy.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			foreach (Component c in source.components.Skip(1)) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) { b.awoken = b.started = false; }
				copy.components.Add(clone);
			}
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object o) {
			if (o == null) { return; }
			// Destroying takes effect at once here; Unity waits until the end of the current
			// frame, so until then Find and GetComponent still see the object.
			o.destroyed = true;
			if (o is GameObject g) { Host.scene.Remove(g); }
			if (o is Component c) { c.gameObject.components.Remove(c); }
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }
		public Transform transform { get { return (Transform)components[0]; } }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Calls the method of that name, public or private, on every script of the object.</summary>
		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) { Host.Call(b, methodName, value); }
		}

		public static GameObject Find(string name) { return Host.scene.FirstOrDefault(o => o.activeSelf && o.name == name); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		/// <summary>Calls the method after that many seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { Host.invokes.Add((this, methodName, Time.time + time)); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
	}

	public class Transform : Component {
		Vector3 local;
		Transform parentTransform;
		public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);

		public Vector3 position {
			get { return parentTransform ? parentTransform.position + local : local; }
			set { local = parentTransform ? value - parentTransform.position : value; }
		}
		public Vector3 localPosition { get { return local; } set { local = value; } }

		/// <summary>Keeps the world position, as Unity does.</summary>
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 p = position; parentTransform = value; position = p; }
		}

		public void LookAt(Vector3 point) { forward = (point - position).normalized; }
	}
}
