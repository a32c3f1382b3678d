/*
 * Advances RoadSetting to the next road when a Player-tagged collider enters.
 */
using UnityEngine;

public class TriggerNextRoad : MonoBehaviour
{

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag=="Player")
        {
            RoadSetting.Instance.SetNextRoad();


        }
    }
}
