/*
 * Extension that returns the existing component of type T on a GameObject, adding one only when
 * none is found.
 */
using UnityEngine;

public static class Help {
    public static T GetOrCreateComponent<T>(this GameObject go) where T : MonoBehaviour {
        T component = go.GetComponent<T>();

        if (component == null) {
            component = go.AddComponent<T>();
        }

        return component;
    }
}
