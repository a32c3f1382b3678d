using UnityEngine;
using UnityEngine.UI;

public class SetView : ViewMono<SetViewPresenter> {
    public Text txtSound, txtMirrors;
    public GameObject setWindow, colorWindow;

    public void UpdateSound(string text) {
        txtSound.text = text;
    }

    public void UpdateMirrors(string text) {
        txtMirrors.text = text;
    }

    public void ShowSetWindow() {
        setWindow.SetActive(true);
    }

    public void ShowColorWindow() {
        colorWindow.SetActive(true);
    }

    /// <summary>
    /// A colour swatch, "btnColor", sends Color with its own colour; the close buttons also close
    /// their window.
    /// </summary>
    protected override bool HandButton(GameObject btn) {
        if (btn.name == "btnSetClose") {
            setWindow.SetActive(false);
        }
        if (btn.name == "btnColorClose") {
            colorWindow.SetActive(false);
        }
        if (btn.name == "btnColor" && OnSendMessage != null) {
            OnSendMessage("Color", btn.GetComponent<Image>().color);
            return false;
        }
        return base.HandButton(btn);
    }
}
