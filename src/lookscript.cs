using UnityEngine;

/// <summary>
/// Points this object at whichever active CheckPoint-tagged object it finds, used as a pointer to
/// the next checkpoint.
/// </summary>
public class lookscript : MonoBehaviour {
	Transform target;
	// Use this for initialization
	void Start () {
		target = GameObject.FindGameObjectWithTag ("CheckPoint").transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Searched again each frame because the active checkpoint changes each time one is
		// reached.
		target = GameObject.FindGameObjectWithTag ("CheckPoint").transform;
		transform.LookAt (target);
	}
}
