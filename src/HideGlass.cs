using UnityEngine;
using UnityEngine.UI;
public class HideGlass : MonoBehaviour
{
    private float times;
    // Use this for initialization
    void Start()
    {
        // Counter starts at zero each time the component starts; it collects frame time until the
        // object hides itself.
        times = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (this.enabled)
        {
            Debug.Log("激活");
            times += Time.deltaTime;
            // Once about one second has built up the object hides itself and the count resets, so
            // a reactivated object waits another second.
            if (times >= 1f)
            {
                this.gameObject.SetActive(false);
                times = 0;
            }
        }
    }
}
