/*
 * Spawns pooled AI cars at this object's position and rotation after random delays. It pauses
 * while any AI car is inside its trigger. OnTriggerEnter and OnTriggerExit keep aiList and the can
 * flag in step, and Update reads them alongside its timer.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class SpawnCar : MonoBehaviour {

	float timer;
	float restime;
	bool can = true;
	/// <summary>
	/// Pool keys are "CarAI" followed by one of these numbers; 16 is not among them.
	/// </summary>
	int[] carNumbers = new int[] {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15, 17, 18,19};
	List<GameObject> aiList = new List<GameObject>(); 

	// Use this for initialization
	void Start () {
		restime = Random.Range (0.5f, 2);
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;

		if (timer > restime && can) {
			// This caps active pooled AI cars at 60. The timer still resets when the cap blocks a
			// spawn.
			if (PoolManager.Instance.carAIactive.Count < 60) {
				int i = Random.Range (0, carNumbers.Length);
				GameObject g = PoolManager.Instance.GetObject ("CarAI" + carNumbers [i], true);
				g.transform.position = this.transform.position;
				g.transform.rotation = this.transform.rotation;
				g.SendMessage("BeforeGetObject", SendMessageOptions.DontRequireReceiver);
			}
			timer = 0;
			restime = Random.Range (0.5f, 3);
		}
		

	}
    void CrateAI() {
        if (PoolManager.Instance.carAIactive.Count < 60)
        {
            int i = Random.Range(0, carNumbers.Length);
            GameObject g = PoolManager.Instance.GetObject("CarAI" + carNumbers[i], true);
            g.transform.position = this.transform.position;
            g.transform.rotation = this.transform.rotation;
            g.SendMessage("BeforeGetObject", SendMessageOptions.DontRequireReceiver);
        }
    }

	void OnTriggerEnter(Collider col){
		if (col.tag == "AI") {
			can = false;
			aiList.Add(col.gameObject);
		}
	}
	 void OnTriggerExit(Collider col){
		if (col.tag == "AI") {
			aiList.Remove(col.gameObject);
			// Spawning resumes only once every AI car that entered has left, and it starts with a
			// fresh random delay.
			if(aiList.Count == 0){
				can = true;
				timer = 0;
				restime = Random.Range(0.5f, 3);
			}
		}
	}
}
