using UnityEngine;

// Sits on the camera that shows the world.
public class MApplication : MonoBehaviour {

	public static MApplication instance;

	public Rect worldViewArea {
		get { return GetComponent<Camera> ().WorldViewArea (); }
	}

	public virtual void Awake(){
		instance = this;
	}
}
