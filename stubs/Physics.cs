// A plain stand-in for the Unity engine, not the engine: rigidbodies, box collisions, rays and the camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		internal Vector3 force;

		/** force is in the object's own axes */
		public void AddRelativeForce (Vector3 force) {
			this.force += transform.rotation * force;
		}
	}

	/** An axis-aligned box around the object's position */
	public class BoxCollider : Component {
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (BoxCollider other) {
			Vector3 d = transform.position + center - other.transform.position - other.center;
			for (int i = 0; i < 3; i++)
				if (Math.Abs (d[i]) * 2 > size[i] + other.size[i]) return false;
			return true;
		}

		/** How far along the ray it enters the box, or -1 */
		internal float Enter (Ray ray) {
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				float lo = transform.position[i] + center[i] - size[i] / 2, hi = lo + size[i];
				if (Math.Abs (ray.direction[i]) < 1e-6f) {
					if (ray.origin[i] < lo || ray.origin[i] > hi) return -1;
					continue;
				}
				float a = (lo - ray.origin[i]) / ray.direction[i], b = (hi - ray.origin[i]) / ray.direction[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			return near <= far ? near : -1;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		internal static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Object.FindObjectsOfType (typeof(BoxCollider))) {
				float t = box.Enter (ray);
				if (t >= 0 && t < nearest) {
					nearest = t;
					hit.point = ray.GetPoint (t);
				}
			}
			return nearest < float.MaxValue;
		}

		/** Moves every rigidbody; a box that comes to overlap another sends OnCollisionEnter to both, and rests while they touch */
		internal static void Step () {
			var boxes = (BoxCollider[])Object.FindObjectsOfType (typeof(BoxCollider));
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			foreach (Rigidbody body in Object.FindObjectsOfType (typeof(Rigidbody))) {
				body.velocity += (body.force / body.mass + new Vector3 (0, body.useGravity ? -9.81f : 0, 0)) * Time.deltaTime;
				body.force = new Vector3 ();
				body.transform.position += body.velocity * Time.deltaTime;
				BoxCollider own = body.GetComponent<BoxCollider> ();
				foreach (BoxCollider other in boxes)
					if (own != null && other.gameObject != body.gameObject && own.Overlaps (other)) {
						body.velocity = new Vector3 ();
						now.Add ((own, other));
						if (!touching.Contains ((own, other))) {
							body.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = other.gameObject });
							other.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = body.gameObject });
						}
					}
			}
			touching = now;
		}
	}

	public class CharacterController : Component {
		/** Moves speed × deltaTime on x and z */
		public void SimpleMove (Vector3 speed) {
			transform.position += new Vector3 (speed.x, 0, speed.z) * Time.deltaTime;
		}
	}

	public class Camera : Behaviour {
		public static Camera main { get { return (Camera)Object.FindObjectsOfType (typeof(Camera)).FirstOrDefault (); } }

		/** A ray from the camera through the screen point, with a vertical field of view of 60 degrees */
		public Ray ScreenPointToRay (Vector3 position) {
			float k = (float)Math.Tan (Math.PI / 6) * 2 / Screen.height;
			return new Ray (transform.position, transform.rotation * new Vector3 ((position.x - Screen.width / 2f) * k, (position.y - Screen.height / 2f) * k, 1));
		}
	}
}
