// Stands in for the engine's physics and cameras: colliders are spheres (circles in 2D), cameras
// are perspective cameras at their transform.
using System;

namespace UnityEngine {

	public class Collider : Component {
		internal virtual float Radius { get { return 0; } }

		internal float Reach {
			get {
				Vector3 s = transform.localScale;
				return Radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}

		internal bool Overlaps(Collider other) {
			return Vector3.Distance(transform.position, other.transform.position) < Reach + other.Reach;
		}
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public class Collider2D : Component {
		internal virtual float Radius { get { return 0; } }
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform {
			get { return collider != null ? collider.transform : null; }
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics {
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		// The nearest active collider whose surface the ray meets from outside.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			hitInfo.distance = maxDistance;
			foreach (GameObject go in Engine.objects)
				foreach (Component part in go.components)
					if (go.activeSelf && part is Collider) {
						Collider collider = (Collider)part;
						Vector3 toCentre = collider.transform.position - ray.origin;
						float along = Vector3.Dot(toCentre, ray.direction);
						float gap = Vector3.Dot(toCentre, toCentre) - along * along;
						float reach = collider.Reach;
						if (toCentre.magnitude <= reach || gap > reach * reach)
							continue;
						float distance = along - (float)Math.Sqrt(reach * reach - gap);
						if (distance >= 0 && distance <= hitInfo.distance) {
							hitInfo.distance = distance;
							hitInfo.collider = collider;
							hitInfo.point = ray.origin + ray.direction * distance;
						}
					}
			return hitInfo.collider != null;
		}
	}

	public static class Physics2D {
		// With a zero direction, the 2D collider under the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject go in Engine.objects)
				foreach (Component part in go.components) {
					Collider2D collider = part as Collider2D;
					if (go.activeSelf && collider != null) {
						Vector2 centre = collider.transform.position;
						float dx = centre.x - origin.x, dy = centre.y - origin.y;
						float along = Math.Max(0, dx * direction.x + dy * direction.y) / Math.Max(1e-6f, direction.x * direction.x + direction.y * direction.y);
						float nx = dx - direction.x * along, ny = dy - direction.y * along;
						// Unity returns the nearest hit along the ray, but this keeps the last
						// collider in scene order whose centre lies within its unscaled radius of
						// the forward ray, whatever the distance.
						if (nx * nx + ny * ny <= collider.Radius * collider.Radius)
							hit.collider = collider;
					}
				}
			return hit;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					Camera cam = go.GetComponent<Camera>();
					if (go.activeSelf && go.tag == "MainCamera" && cam != null && cam.enabled)
						return cam;
				}
				return null;
			}
		}

		float tanHalf {
			get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); }
		}

		float aspect {
			get { return (float)Screen.width / Screen.height; }
		}

		Vector3 ViewDirection(Vector3 screen) {
			return new Vector3((2 * screen.x / Screen.width - 1) * tanHalf * aspect, (2 * screen.y / Screen.height - 1) * tanHalf, 1);
		}

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 view = ViewDirection(position);
			return new Ray(transform.position + transform.rotation * (view * nearClipPlane), transform.rotation * view);
		}

		// z of the result is the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / (local.z * tanHalf * aspect) + 1) / 2 * Screen.width,
				(local.y / (local.z * tanHalf) + 1) / 2 * Screen.height, local.z);
		}

		// z of the given point is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return transform.position + transform.rotation * (ViewDirection(position) * position.z);
		}
	}
}
