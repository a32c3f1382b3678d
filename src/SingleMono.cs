/*
 * Exposes the most recently awakened component of type T as Instance.
 */
using UnityEngine;

public class SingleMono<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected virtual void Awake()
    {
        Instance = this as T;
    }
}
