// Stand-in for the Unity engine (not Unity): cameras, colliders and bodies. Rays and overlaps are
// worked out on spheres and axis-aligned boxes; forces change velocity, and nothing moves by itself.
// Collisions and triggers are not detected: the host sends them with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		/// <summary>The enabled Camera on the active object tagged "MainCamera".</summary>
		public static Camera main {
			get { return Host.scene.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.camera).FirstOrDefault(c => c && c.enabled); }
		}

		/// <summary>A ray along +z from the camera's position moved by the point's x and y, a unit a pixel.</summary>
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public abstract class Collider : Component {
		public bool enabled { get; set; } = true;
		/// <summary>The distance along the ray to where it enters the collider, or NaN.</summary>
		internal abstract float Cast(Ray ray);
		internal abstract Vector3 ClosestPoint(Vector3 point);
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;

		internal override float Cast(Ray ray) {
			Vector3 toCentre = transform.position - ray.origin;
			float along = Vector3.Dot(toCentre, ray.direction);
			float half = radius * radius - (toCentre.sqrMagnitude - along * along);
			return half < 0 ? float.NaN : along - (float)Math.Sqrt(half);
		}

		internal override Vector3 ClosestPoint(Vector3 point) {
			Vector3 away = point - transform.position;
			return transform.position + away.normalized * Math.Min(radius, away.magnitude);
		}
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);

		internal override float Cast(Ray ray) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float low = transform.position[i] - size[i] / 2, high = transform.position[i] + size[i] / 2;
				if (ray.direction[i] == 0) {
					if (ray.origin[i] < low || ray.origin[i] > high) { return float.NaN; }
					continue;
				}
				float a = (low - ray.origin[i]) / ray.direction[i], b = (high - ray.origin[i]) / ray.direction[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far ? near : float.NaN;
		}

		internal override Vector3 ClosestPoint(Vector3 point) {
			for (int i = 0; i < 3; i++) {
				point[i] = Mathf.Clamp(point[i], transform.position[i] - size[i] / 2, transform.position[i] + size[i] / 2);
			}
			return point;
		}
	}

	public static class Physics {
		static IEnumerable<Collider> Colliders() {
			return Host.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
		}

		/// <summary>The nearest enabled collider of an active object that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (Collider c in Colliders()) {
				float distance = c.Cast(ray);
				if (distance >= 0 && distance < nearest) {
					nearest = distance;
					hitInfo.collider = c;
					hitInfo.point = ray.origin + ray.direction * distance;
				}
			}
			return hitInfo.collider;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) {
			return Colliders().Where(c => (c.ClosestPoint(position) - position).magnitude <= radius).ToArray();
		}
	}

	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component {
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		/// <summary>Changes the velocity as one 0.02 s physics step on mass 1 would.</summary>
		public void AddForce(Vector3 force) {
			if (!isKinematic) { velocity = velocity + force * 0.02f; }
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

		/// <summary>Pushes away from the centre, weaker with distance, nothing beyond the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) {
			Vector3 away = transform.position - explosionPosition;
			if (away.magnitude <= explosionRadius) { AddForce(away.normalized * explosionForce * (1 - away.magnitude / explosionRadius)); }
		}
	}

	public class ConfigurableJoint : Component { }

	/// <summary>Made by the host, as physics would, for the object that was hit.</summary>
	public class Collision {
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}
}
