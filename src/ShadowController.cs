/*
 * Turns this object's Renderer on or off; Start must run first, because hide and show use the
 * transform it caches.
 */
using UnityEngine;

[System.Serializable]
public class ShadowController : MonoBehaviour{

	private Transform myTransform;

	public virtual void Start () {
		myTransform = transform;
		
	}

	public virtual void hide() {
		myTransform.GetComponent<Renderer>().enabled=false;
	}

	public virtual void show() {
		myTransform.GetComponent<Renderer>().enabled=true;
	}
	
	public virtual void Main () {
	
	
	}
}
