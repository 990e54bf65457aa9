// Stand-in for the Unity 4 engine API (UnityEngine): cameras, colliders, ray casts and rigid bodies.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = Mathf.Infinity) => Raycast(ray.origin, ray.direction, out hitInfo, distance);
		/// <summary>
		/// Every enabled collider on an active object can be hit here, since the stub has no
		/// layers; Unity's default mask leaves out colliders on the Ignore Raycast layer.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity)
		{
			hitInfo = default;
			var d = direction.normalized;
			if (d == Vector3.zero) return false;
			float best = distance;
			bool any = false;
			foreach (var g in Engine.objs)
			{
				if (!g.activeInHierarchy) continue;
				foreach (var c in g.comps)
					if (c is Collider col && col.enabled && col.Cast(origin, d, out float t) && t <= best)
					{
						best = t; any = true;
						hitInfo = new RaycastHit { collider = col, point = origin + d * t, distance = t };
					}
			}
			return any;
		}
	}

	// A plain Collider is hit as a unit box around its transform.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		internal virtual Vector3 boxCenter => Vector3.zero;
		internal virtual Vector3 boxSize => Vector3.one;

		// Distance along the unit direction d to where the ray enters the shape; a ray starting inside misses.
		internal virtual bool Cast(Vector3 o, Vector3 d, out float t)
		{
			var tr = transform;
			t = 0;
			if (Vector3.Scale(tr.lossyScale, boxSize) is var z && (z.x == 0 || z.y == 0 || z.z == 0)) return false;
			Vector3 lo = tr.ITP(o), ld = tr.ITP(o + d) - lo, c = boxCenter, h = boxSize / 2;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float lo_i = lo[i], d_i = ld[i], min = c[i] - System.Math.Abs(h[i]), max = c[i] + System.Math.Abs(h[i]);
				if (System.Math.Abs(d_i) < 1e-9f) { if (lo_i < min || lo_i > max) return false; continue; }
				float t1 = (min - lo_i) / d_i, t2 = (max - lo_i) / d_i;
				if (t1 > t2) (t1, t2) = (t2, t1);
				if (t1 > tmin) tmin = t1;
				if (t2 < tmax) tmax = t2;
			}
			t = tmin;
			return !float.IsNaN(tmin) && tmin <= tmax && tmin >= 0;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Vector3 boxCenter => center;
		internal override Vector3 boxSize => size;
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float height { get; set; } = 2;
		public float radius { get; set; } = 0.5f;
		public int direction { get; set; } = 1;
		internal override Vector3 boxCenter => center;

		internal override bool Cast(Vector3 o, Vector3 d, out float t)
		{
			var tr = transform;
			var s = tr.lossyScale;
			s = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			var axis = direction == 0 ? Vector3.right : direction == 1 ? Vector3.up : Vector3.forward;
			float r = radius * System.Math.Max(s[(direction + 1) % 3], s[(direction + 2) % 3]);
			float half = System.Math.Max(height * s[direction] / 2 - r, 0);
			Vector3 u = (tr.rotation * axis).normalized, c = tr.TP(center), a = c - u * half;
			t = float.PositiveInfinity;
			var m = o - a;
			float along = Mathf.Clamp(Vector3.Dot(m, u), 0f, 2 * half);
			if ((m - u * along).magnitude <= r) return false;
			Vector3 pm = m - u * Vector3.Dot(m, u), pd = d - u * Vector3.Dot(d, u);
			float qa = Vector3.Dot(pd, pd), qb = 2 * Vector3.Dot(pm, pd), qc = Vector3.Dot(pm, pm) - r * r, disc = qb * qb - 4 * qa * qc;
			if (qa > 1e-12f && disc >= 0)
			{
				float t1 = (-qb - Mathf.Sqrt(disc)) / (2 * qa), k = Vector3.Dot(m + d * t1, u);
				if (t1 >= 0 && k >= 0 && k <= 2 * half) t = t1;
			}
			Sphere(o, d, a, r, ref t);
			Sphere(o, d, a + u * 2 * half, r, ref t);
			return !float.IsPositiveInfinity(t);
		}

		static void Sphere(Vector3 o, Vector3 d, Vector3 c, float r, ref float t)
		{
			var m = o - c;
			float b = Vector3.Dot(m, d), disc = b * b - (Vector3.Dot(m, m) - r * r);
			if (disc < 0) return;
			float t1 = -b - Mathf.Sqrt(disc);
			if (t1 >= 0 && t1 < t) t = t1;
		}
	}

	// The scenes hold no rigid bodies (the code's only call, throwControl's AddForce, is for a rising throw the
	// host doesn't make), so nothing is simulated.
	public class Rigidbody : Component
	{
		public void AddForce(Vector3 force) { }
	}

	// The host's cameras are orthographic (orthographicSize is half the view's height); the near plane is at 0.3.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;
		float aspect => (float)Screen.width / Screen.height;

		public static Camera main
		{
			get
			{
				foreach (var g in Engine.objs)
					if (g.tag == "MainCamera" && g.activeInHierarchy)
						foreach (var c in g.comps) if (c is Camera cam && cam.enabled) return cam;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float nx = position.x / Screen.width * 2 - 1, ny = position.y / Screen.height * 2 - 1;
			var tr = transform;
			return new Ray(tr.position + tr.rotation * new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, 0.3f), tr.rotation * Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var tr = transform;
			var l = Quaternion.Inverse(tr.rotation) * (position - tr.position);
			return new Vector3((l.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (l.y / orthographicSize + 1) / 2 * Screen.height, l.z);
		}
	}
}
