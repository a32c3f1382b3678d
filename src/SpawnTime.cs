/*
 * Creates one AddTime object at start. Once more than five seconds pass while it is hidden, it
 * shows that object on a random lane.
 */
using UnityEngine;

public class SpawnTime : MonoBehaviour
{
    private float timer;
    private float restartime=5;
    [SerializeField]
    private GameObject AddTime;
    [HideInInspector]
    public GameObject go;
    private float[] roadWay;
    private void Start()
    {
        go = Instantiate(AddTime);
        go.SetActive(false);
       roadWay= RoadSetting.Instance.roadWay;
    }

    private void Update()
    {
        timer+= Time.deltaTime;
        if (timer>restartime)
        {
            // The timer resets only on respawn, so time keeps adding up while the object is
            // visible, and it reappears at once after being hidden.
            if (!go.activeSelf)
            {
                go.SetActive(true);
                // Integer Random.Range excludes 4, so lanes 0 to 3 are picked.
                go.transform.position = new Vector3(roadWay[Random.Range(0, 4)],transform.position.y,transform.position.z);
                timer = 0;
            }
        
        }
    }





}
