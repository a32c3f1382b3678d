using UnityEngine;

/// <summary>
/// The mediator that CarObj adds to its object.
/// </summary>
public class CarObjPresenter : MonoBehaviour {
}
