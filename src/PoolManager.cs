using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses hidden objects by name and makes new ones from the Resources prefab of that name. Objects
/// that a scene load destroyed drop out of both lists.
/// </summary>
public class PoolManager : Single<PoolManager> {
    private readonly List<GameObject> active = new List<GameObject>();
    private readonly List<GameObject> hidden = new List<GameObject>();

    /// <summary>
    /// The AI cars out on the road.
    /// </summary>
    public List<GameObject> carAIactive {
        get {
            active.RemoveAll(g => !g);
            return active;
        }
    }

    public GameObject GetObject(string name, bool ai) {
        hidden.RemoveAll(g => !g);
        GameObject go = hidden.Find(g => g.name == name);
        if (go) {
            hidden.Remove(go);
        } else {
            go = Object.Instantiate(Resources.Load<GameObject>(name));
            go.name = name;
        }
        go.SetActive(true);
        if (ai) {
            active.Add(go);
        }
        return go;
    }

    public void HideObject(GameObject go, bool ai) {
        go.SetActive(false);
        if (ai) {
            active.Remove(go);
        }
        hidden.Add(go);
    }
}
