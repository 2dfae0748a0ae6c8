/*
 * Attaches as a component with empty OnEnable, Start and Update hooks.
 */
using UnityEngine;

public class CBSHOW : MonoBehaviour {
	void OnEnable () {
		
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
