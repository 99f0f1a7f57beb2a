/*
 * Tests renderer bounds against the rectangle an orthographic camera shows; size 5 with aspect 2
 * at the origin gives x -10..10 and y -5..5.
 */
using UnityEngine;

public static class RendererExtensions {

	// The part of the world that an orthographic camera shows.
	public static Rect WorldViewArea(this Camera camera){
		float h = camera.orthographicSize, w = h * camera.aspect;
		Vector3 c = camera.transform.position;
		return new Rect(c.x - w, c.y - h, w * 2.0f, h * 2.0f);
	}

	public static bool IsVisibleFrom(this Renderer renderer, Camera camera){
		Rect view = camera.WorldViewArea ();
		Bounds b = renderer.bounds;
		// The comparisons are strict, so bounds that only touch an edge count as not visible.
		return b.max.x > view.x && b.min.x < view.x + view.width && b.max.y > view.y && b.min.y < view.y + view.height;
	}
}
