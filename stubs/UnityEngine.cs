// Stand-in for the Unity engine: only the members the project calls.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine;

public record struct Vector2(float x, float y) { public static Vector2 zero => default; }
public record struct Vector3(float x, float y, float z) {
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}
public record struct Rect(float x, float y, float width, float height);
public record struct Bounds(Vector3 min, Vector3 max);
public record struct Color(float r, float g, float b, float a);
public static class Mathf {
	public static float Max(float a, float b) => Math.Max(a, b);
	public static float Abs(float f) => Math.Abs(f);
}
public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class GameObject {
	static readonly List<GameObject> all = new();
	readonly List<Component> components = new();
	public string name, tag;
	public GameObject(string name) { this.name = name; all.Add(this); AddComponent<Transform>(); }
	public Transform transform => GetComponent<Transform>();
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public static GameObject Find(string name) => all.FindLast(g => g.name == name);
	public static GameObject FindGameObjectWithTag(string tag) => all.FindLast(g => g.tag == tag);
}
public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => GetComponent<Renderer>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}
public class MonoBehaviour : Component { }
public class Transform : Component {
	readonly List<Transform> children = new();
	/// <summary>
	/// Position is a plain field in this stub, so setting a parent's position does not move its
	/// children, unlike Unity; only Translate carries them along.
	/// </summary>
	public Vector3 position, localScale = new(1, 1, 1);
	public int childCount => children.Count;
	public Transform GetChild(int index) => children[index];
	public void SetParent(Transform parent) => parent.children.Add(this);
	public void Translate(Vector3 v) { position += v; children.ForEach(c => c.Translate(v)); }
}
public class Renderer : Component {
	public Vector2 size; // the sprite's size at scale 1, set by the scene
	/// <summary>
	/// This stub makes bounds size times scale centred on position, whereas Unity derives them from
	/// the drawn sprite.
	/// </summary>
	public Bounds bounds { get {
		var s = transform.localScale; var p = transform.position;
		var half = new Vector3(size.x * s.x, size.y * s.y, 0) * 0.5f;
		return new(p - half, p + half);
	} }
}
public class SpriteRenderer : Renderer { public Color color = new(1, 1, 1, 1); }
public class Camera : Component { public float orthographicSize, aspect; }
public class Rigidbody2D : Component { public Vector2 velocity; }
