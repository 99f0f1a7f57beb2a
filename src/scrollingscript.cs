/*
 * Scrolls a background layer at the player's horizontal speed, but only while the player passes
 * the furthest x this layer has recorded. With looping on, Start sorts the rendered children left
 * to right, scales them to cover the world view area and lays them edge to edge. Update moves the
 * layer and, if linked, the BackCamera, then moves any part BackCamera no longer sees behind the
 * last one.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class ScrollingScript : MonoBehaviour {

	public Vector2 speed = new Vector2(10, 10);
	public Vector2 direction = new Vector2(0, 1);

	public float furthestX;

	public bool isLinkedToCamera;
	public bool isLooping;
	/// <summary>
	/// Rendered children kept in left-to-right order; only filled when isLooping is set.
	/// </summary>
	private List<Transform> backgroundPart;

	public virtual void Start(){
		furthestX = 0.0f;
		if (isLooping) {
			backgroundPart = new List<Transform> ();
			for (int i = 0; i < transform.childCount; i++) {
				Transform child = transform.GetChild (i);
				if (child.renderer != null) {
					backgroundPart.Add (child);
				}
			}
			backgroundPart = backgroundPart.OrderBy (t => t.position.x).ToList();
			{
				// Indexing element 0 needs at least one child with a renderer.
				var first = backgroundPart[0].GetComponent<MSprite> ();
				first.scaleY  = first.scaleX = 1.0f;
				// Taking the larger ratio makes the sprite cover the area in both axes, e.g. area
				// 20x10 over a 10x10 sprite gives max(2, 1) = 2.
				first.scaleY  = first.scaleX = Mathf.Max(MApplication.instance.worldViewArea.width / first.width,
				                                         MApplication.instance.worldViewArea.height / first.height);
				first.x = MApplication.instance.worldViewArea.x + MApplication.instance.worldViewArea.width * 0.5f;
				first.y = MApplication.instance.worldViewArea.y + MApplication.instance.worldViewArea.height * 0.5f;
				first.alpha = 1.0f;
			}
			for(int i = 0; i < backgroundPart.Count; i++){
				var sprite = backgroundPart[i].GetComponent<MSprite>();
				float scale = backgroundPart[0].GetComponent<MSprite>().scaleX;
				sprite.scaleY = scale;
				sprite.scaleX = scale;
			}
			for (int i = 0; i < backgroundPart.Count - 1; i++) {
				Transform part = backgroundPart [i];
				Vector3 part_pos = part.position;
				Vector3 partSize = part.renderer.bounds.max - part.renderer.bounds.min;
				// Each part starts where the previous one's bounds end, all at the first part's z.
				backgroundPart[i + 1].position = new Vector3(part_pos.x + partSize.x, part.position.y, backgroundPart[0].position.z);
			}
		}
	}

	public virtual void Update(){
		if (Game.flagFinish) {
			return;
		}
		if(GameObject.FindGameObjectWithTag ("Player").rigidbody2D != null){
			// speed.y is zero here, so only direction.x moves the layer.
			speed = new Vector2 (Mathf.Abs((GameObject.FindGameObjectWithTag ("Player").rigidbody2D.velocity.x)) * 1.0f, 0.0f);
		}
		
		// furthestX holds the furthest x the player has reached, for this layer alone. The
		// background scrolls only while the player passes that mark; moving back or standing still
		// stops it.
		if (this.furthestX < GameObject.FindGameObjectWithTag ("Player").transform.position.x) {
			this.furthestX = GameObject.FindGameObjectWithTag ("Player").transform.position.x;
		} else {
			speed = Vector2.zero;
		}
		Vector3 movement = new Vector3(speed.x * direction. x,speed.y * direction.y, 0);
		movement *= Time.deltaTime;
		transform.Translate(movement);
		//マップのスクロールを背景にも
		if(this.isLinkedToCamera){
			var camera = GameObject.Find("BackCamera").GetComponent<Camera>();
			camera.transform.Translate (movement);
		}

		//もう背景がスクリーン範囲外なら回り込み
		if (this.isLooping == true) {
			var firstChild = backgroundPart.FirstOrDefault ();
			if (firstChild != null && firstChild.renderer.IsVisibleFrom (GameObject.Find("BackCamera").GetComponent<Camera>())  == false) {
				Debug.Log ("aaa");
				var lastChild = backgroundPart.LastOrDefault ();
				Vector3 lastChild_pos = lastChild.position;
				Vector3 lastChildSize = lastChild.renderer.bounds.max - lastChild.renderer.bounds.min;
				// Rotating the list keeps it ordered, e.g. parts A, B, C become B, C, A.
				firstChild.position = new Vector3(lastChild_pos.x + lastChildSize.x, firstChild.position.y, lastChild_pos.z);
				backgroundPart.Remove(firstChild);
				backgroundPart.Add(firstChild);
			}
		}
	}
}
