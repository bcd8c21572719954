// Stand-in for Unity's physics, written from the game's callers: colliders as world-aligned bounds, rays and
// spheres against them, rigidbodies moved each fixed step (gravity, forces, drag) and swept so that a fast shell
// can't pass through what it meets, which then gets OnCollisionEnter on both sides.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector3[] normals = new Vector3[0];
		public Bounds bounds;
		public void RecalculateNormals() { normals = new Vector3[vertices.Length]; for (int i = 0; i < normals.Length; i++) normals[i] = Vector3.up; }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) return;
			var b = new Bounds(vertices[0], Vector3.zero);
			foreach (var v in vertices) b.Encapsulate(v);
			bounds = b;
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
		public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center = Vector3.zero;
		protected abstract Vector3 LocalSize { get; }
		// the world-aligned box around the turned collider
		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(LocalSize, transform.lossyScale);
				Quaternion r = transform.rotation;
				Vector3 x = r * new Vector3(s.x, 0, 0), y = r * new Vector3(0, s.y, 0), z = r * new Vector3(0, 0, s.z);
				Vector3 size = new Vector3(Mathf.Abs(x.x) + Mathf.Abs(y.x) + Mathf.Abs(z.x), Mathf.Abs(x.y) + Mathf.Abs(y.y) + Mathf.Abs(z.y), Mathf.Abs(x.z) + Mathf.Abs(y.z) + Mathf.Abs(z.z));
				return new Bounds(transform.TransformPoint(center), size);
			}
		}
		public Rigidbody attachedRigidbody { get { return gameObject.rigidbody; } }
		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		protected override Vector3 LocalSize { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		protected override Vector3 LocalSize { get { return Vector3.one * (radius * 2); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh;
		protected override Vector3 LocalSize { get { return sharedMesh == null ? Vector3.zero : sharedMesh.bounds.size; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity = Vector3.zero;
		public bool useGravity = true;
		public bool isKinematic;
		public bool freezeRotation;
		public float mass = 1;
		public float drag;
		internal Vector3 force = Vector3.zero;
		internal List<Collider> touching = new List<Collider>();
		public void AddForce(Vector3 f) { force += f; }
		internal override Component CloneFor(GameObject owner)
		{
			var r = (Rigidbody)base.CloneFor(owner);
			r.touching = new List<Collider>();
			return r;
		}
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		public static implicit operator int(LayerMask m) { return m.value; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider thisCollider;
		public Collider otherCollider;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly List<KeyValuePair<Collider, Collider>> ignored = new List<KeyValuePair<Collider, Collider>>();

		internal static void Reset() { ignored.Clear(); }

		public static void IgnoreCollision(Collider a, Collider b) { ignored.Add(new KeyValuePair<Collider, Collider>(a, b)); }
		static bool Ignored(Collider a, Collider b) { return ignored.Exists(p => (p.Key == a && p.Value == b) || (p.Key == b && p.Value == a)); }

		static IEnumerable<Collider> Colliders()
		{
			foreach (var go in Engine.Live())
				foreach (var c in go.components)
					if (c is Collider col && col.enabled && !col.destroyed && !col.isTrigger) yield return col;
		}

		// Entry distance of the segment start + dir * t (0 <= t <= max) into a box, with the entry face's normal; a start inside is no hit.
		static float Axis(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

		static bool Slab(Vector3 start, Vector3 dir, float max, Bounds b, out float t, out Vector3 normal)
		{
			float enter = -1e-4f, exit = max;
			normal = Vector3.zero;
			t = 0;
			for (int axis = 0; axis < 3; axis++)
			{
				float s = Axis(start, axis), d = Axis(dir, axis), l = Axis(b.min, axis), h = Axis(b.max, axis);
				if (Mathf.Abs(d) < 1e-8f)
				{
					if (s < l - 1e-4f || s > h + 1e-4f) return false;
					continue;
				}
				float t1 = (l - s) / d, t2 = (h - s) / d;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				if (t1 > enter) { enter = t1; float f = d > 0 ? -1 : 1; normal = axis == 0 ? new Vector3(f, 0, 0) : axis == 1 ? new Vector3(0, f, 0) : new Vector3(0, 0, f); }
				if (t2 < exit) exit = t2;
				if (enter > exit) return false;
			}
			t = Mathf.Max(enter, 0);
			return normal != Vector3.zero;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, -1); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			bool found = false;
			foreach (var c in Colliders())
			{
				if (((1 << c.gameObject.layer) & layerMask) == 0) continue;
				if (Slab(origin, dir, distance, c.bounds, out float t, out Vector3 n) && (!found || t < hitInfo.distance))
				{
					hitInfo = new RaycastHit { point = origin + dir * t, normal = n, distance = t, collider = c };
					found = true;
				}
			}
			return found;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Linecast(start, end, out hitInfo, -1); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) { return Raycast(start, end - start, out hitInfo, Vector3.Distance(start, end), layerMask); }

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var found = new List<Collider>();
			foreach (var c in Colliders())
				if (Vector3.Distance(c.bounds.ClosestPoint(position), position) <= radius) found.Add(c);
			return found.ToArray();
		}

		// One fixed step for every rigidbody in the scene.
		internal static void Step(float dt)
		{
			foreach (var go in Engine.Live())
			{
				var body = go.rigidbody;
				if (body == null || body.isKinematic || go.destroyed) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				body.velocity += body.force * (dt / body.mass);
				body.velocity *= Mathf.Clamp01(1 - body.drag * dt);
				body.force = Vector3.zero;
				Vector3 move = body.velocity * dt;
				var own = go.collider;
				if (own == null || move.sqrMagnitude == 0) { go.transform.position += move; continue; }
				Bounds ob = own.bounds;
				float length = move.magnitude, best = float.MaxValue;
				Collider hit = null;
				Vector3 hitNormal = Vector3.zero;
				foreach (var c in Colliders())
				{
					if (c.transform.root == go.transform.root || Ignored(own, c)) continue;
					Bounds cb = c.bounds;
					var grown = new Bounds(cb.center, cb.size + ob.size);
					if (Slab(ob.center, move / length, length, grown, out float t, out Vector3 n) && t < best) { best = t; hit = c; hitNormal = n; }
				}
				if (hit == null) { go.transform.position += move; body.touching.Clear(); continue; }
				go.transform.position += move / length * best;
				Vector3 relative = body.velocity;
				body.velocity = Vector3.zero;
				if (body.touching.Contains(hit)) continue;
				body.touching.Clear();
				body.touching.Add(hit);
				Vector3 point = hit.ClosestPointOnBounds(own.bounds.center);
				var mine = new Collision { collider = hit, relativeVelocity = relative, contacts = new[] { new ContactPoint { point = point, normal = hitNormal, thisCollider = own, otherCollider = hit } } };
				var theirs = new Collision { collider = own, relativeVelocity = -relative, contacts = new[] { new ContactPoint { point = point, normal = -hitNormal, thisCollider = hit, otherCollider = own } } };
				Engine.Send(go, "OnCollisionEnter", mine, true);
				Engine.Send(hit.gameObject, "OnCollisionEnter", theirs, true);
			}
		}
	}
}
