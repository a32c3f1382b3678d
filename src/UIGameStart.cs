/*
 * Plays a three-step start sequence: it shows g1, g2 and g3 one at a time for one second each,
 * then deactivates its own GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;
using PreviewLabs;

public class UIGameStart : MonoBehaviour {
    public GameObject g1, g2, g3;


	// Use this for initialization
	void Start () {
        StartCoroutine(StartGame());
	}
	
	private IEnumerator StartGame() {
        g1.SetActive(true);
        g2.SetActive(false);
        g3.SetActive(false);
         // WaitForSeconds uses scaled time, so a zero timeScale would stall the sequence.
         yield return new WaitForSeconds(1); 
        g1.SetActive(false);
         g2.SetActive(true);
        g3.SetActive(false);
        yield return new WaitForSeconds(1);
        g1.SetActive(false);
        g2.SetActive(false);
        g3.SetActive(true);
         yield return new WaitForSeconds(1);
         gameObject.SetActive(false);
    }

}
