// Stand-ins for the car-physics asset's follow camera, which the win panel turns off.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour {
}

public class RCCCamManager : MonoBehaviour {
}
