using UnityEngine;

public class centre_of_mass : MonoBehaviour {
	public Vector3 com;
	public Rigidbody rb;

	// Use this for initialization
	void Start () {
	
		rb = GetComponent<Rigidbody> ();
		// Setting centerOfMass by hand stops Unity from recomputing it from the colliders.
		rb.centerOfMass = com;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
