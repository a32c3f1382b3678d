/*
 * Recycles a ring of road segments: each SetNextRoad call moves the current segment forward by
 * distance times the segment count, then advances the index, wrapping back to 0.
 */
using UnityEngine;
using PreviewLabs;

public class RoadSetting : MonoBehaviour {
	public static RoadSetting Instance;
	public GameObject[] roads;
	public float[] roadWay;
	int currentRoad = 0;
	float temp;
	public float distance;
	GameObject map1, map2;

	Vector3 v;

	void Awake(){
		Instance = this;

		v = Vector3.zero;
	}


	public void SetNextRoad(){

		// With more than three segments, every segment is re-enabled except the one being moved
		// and the one before it, which wraps to the last.
		if (roads.Length > 3) {
			for (int i = 0; i < roads.Length; i++) {
				roads [i].gameObject.SetActive (true);
			}
			roads [currentRoad].gameObject.SetActive (false);

			if ((currentRoad - 1) < 0) {
				roads [roads.Length - 1].gameObject.SetActive (false);
			} else {
				roads [currentRoad - 1].gameObject.SetActive (false);
			}
		}

		v.z = distance * roads.Length + roads [currentRoad].gameObject.transform.localPosition.z;

		roads [currentRoad].transform.localPosition = v;

		currentRoad++;

		if (currentRoad > roads.Length - 1) {
			currentRoad = 0;
		}
	}
	
}
