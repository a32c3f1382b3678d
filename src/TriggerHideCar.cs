/*
 * Registers itself with GameMgr. On trigger entry it returns AI-tagged cars to the pool and hides
 * AddTime pickups.
 */
using UnityEngine;

public class TriggerHideCar : MonoBehaviour
{
    private void Start()
    {
        GameMgr.Instance.triggerHideCar = gameObject;

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "AI")
            PoolManager.Instance.HideObject(col.gameObject,true);
        if (col.tag=="AddTime")
        {
            col.gameObject.SetActive(false);
        }
    }
}
