using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono<PauseViewPresenter> {
    public Text txtSound, txtMirrors;
    /// <summary>
    /// The marks of the control modes: tilt, button, wheel.
    /// </summary>
    public GameObject[] marks;

    public void UpdateSound(string text) {
        txtSound.text = text;
    }

    public void UpdateMirrors(string text) {
        txtMirrors.text = text;
    }

    public void SelTilt() {
        Sel(0);
    }

    public void SelButton() {
        Sel(1);
    }

    public void SelWheel() {
        Sel(2);
    }

    private void Sel(int mode) {
        for (int i = 0; i < marks.Length; i++) {
            marks[i].SetActive(i == mode);
        }
    }
}
