using UnityEngine;

/// <summary>
/// The player's car; it hands itself to GameMgr when it wakes.
/// </summary>
public class LineCarControl : MonoBehaviour {
    public bool wheelControl;
    public Material bodyMaterial;

    private void Awake() {
        GameMgr.Instance.lineCarControl = this;
    }

    /// <summary>
    /// The engine's revs from 0 to 1: the current car's speed over its top speed.
    /// </summary>
    public float Revs {
        get {
            Car car = CarManager.Instance.currentCar;
            return car.currentSpeed / car.MaxSpeed;
        }
    }

    /// <summary>
    /// Unclamped lerp: a value above 1 goes past to.
    /// </summary>
    public static float ULerp(float from, float to, float value) {
        return (1.0f - value) * from + value * to;
    }
}
