/*
 * Jitters a UI element around its rest position: OnEnable records the rest point, Update moves it
 * each frame to a random point within shakeLevel of that point, and OnDisable puts it back.
 */
using UnityEngine;

public class Shake : MonoBehaviour
{
    public RectTransform Target;

    public float shakeRate;

    public float shakeLevel = 0.7f;

    Vector3 originalPos;

    // Use this for initialization
    void Awake()
    {
        if (Target == null)
        {
            Target = transform as RectTransform;
        }
        Debug.Log(Target.localPosition);
    }

    void OnEnable()
    {
        originalPos = Target.localPosition;
        Debug.Log(Target.localPosition);
    }

    void OnDisable()
    {
        Target.localPosition = originalPos;
    }

    void Update()
    {
        Target.localPosition = originalPos + UnityEngine.Random.insideUnitSphere * shakeLevel;
        Debug.Log(Target.localPosition);
    }
}
