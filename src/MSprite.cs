/*
 * Exposes a sprite object's transform and colour as single float properties. The setters for x, y,
 * scale and alpha copy the struct, change one field and write it back, because editing a
 * property's returned copy would not stick. Width and height are read from the renderer's world
 * bounds.
 */
using UnityEngine;

public class MSprite : MonoBehaviour {

	public float x {
		set { var p = transform.position; p.x = value; transform.position = p; }
	}
	public float y {
		set { var p = transform.position; p.y = value; transform.position = p; }
	}
	public float scaleX {
		get { return transform.localScale.x; }
		set { var s = transform.localScale; s.x = value; transform.localScale = s; }
	}
	public float scaleY {
		get { return transform.localScale.y; }
		set { var s = transform.localScale; s.y = value; transform.localScale = s; }
	}
	public float width {
		// Bounds include scale, so a sprite of size 10 at scaleX 2 is 20 wide.
		get { return renderer.bounds.max.x - renderer.bounds.min.x; }
	}
	public float height {
		get { return renderer.bounds.max.y - renderer.bounds.min.y; }
	}
	public float alpha {
		set { var r = GetComponent<SpriteRenderer> (); var c = r.color; c.a = value; r.color = c; }
	}
}
