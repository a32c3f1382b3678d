/*
 * Checks entering colliders for the "AI" tag; the matching branch takes no action.
 */
using UnityEngine;

public class ScoreTirgger : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "AI")
        {
        }
    }
}
