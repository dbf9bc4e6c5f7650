/*
 * Debug component that logs the owning object's name on Unity lifecycle, trigger, collision and
 * particle-collision callbacks, so their order shows in the console.
 */
using UnityEngine;
 

public class MyObjMethTrace : MonoBehaviour {
	
	
	/// <summary>
	/// Also gates the per-frame OnCollisionStay messages.
	/// </summary>
	public bool showTriggerStay = false;
	public bool debugPos = false;
	
	void Awake() {
		Debug.Log("Awake " +name);
	}
	// Use this for initialization
	void Start () {
		Debug.Log("Start " +name);
	}
	
	// Update is called once per frame
	void Update () {
		// While set, prints world and local position once every frame.
		if (debugPos)
		{
			Debug.Log("pos: "   + transform.position + " local:" + transform.localPosition);
		}

		
	}
	
	  
	
	
	
	
	void OnTriggerEnter() {
		Debug.Log("OnTriggerEnter " +name);
	}
	void OnTriggerExit() {
		Debug.Log("OnTriggerExit " +name);
	}
	void OnTriggerStay() {
		if (showTriggerStay) {
			Debug.Log("OnTriggerStay " + name);
		}
		
	}
	
	
	
	
	  
	void OnCollisionEnter() {
		Debug.Log("OnCollisionEnter " +name);
	}
	
	void OnCollisionExit() {
		Debug.Log("OnCollisionExit " +name);
	}
	
	void OnCollisionStay() {
		if (showTriggerStay) {
			Debug.Log("OnCollisionStay " + name);
		}
		
	}
	
	
	void OnParticleCollision() {
		Debug.Log("OnParticleCollision " +name);
	}
	void OnEnable() {
		Debug.Log("OnEnable " +name);
	}
	
	void OnDisable() {
		Debug.Log("OnDisable " +name);
	}
	
	
	
}
