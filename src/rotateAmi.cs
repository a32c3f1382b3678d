using UnityEngine;

public class rotateAmi : MonoBehaviour {
    public float speed;
	// Update is called once per frame
	void Update () {
        // Rotates about the local z axis at speed degrees per second, independent of frame rate.
        transform.Rotate(Vector3.forward * Time.deltaTime * speed);
	}
}
