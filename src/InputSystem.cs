using UnityEngine;

/// <summary>
/// Shows the on-screen control of the saved mode: none for tilt (0), buttons (1), wheel (2).
/// </summary>
public class InputSystem : MonoBehaviour {
    public static InputSystem inputSystem;
    public GameObject buttons, wheel;

    private void Awake() {
        inputSystem = this;
    }

    public void SwitchController() {
        int type = PlayerPrefs.GetInt("ControlType", 0);
        buttons.SetActive(type == 1);
        wheel.SetActive(type == 2);
    }
}
