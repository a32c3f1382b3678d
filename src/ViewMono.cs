using UnityEngine;

/// <summary>
/// Base of the views: the panel is what ShowPanel and HidePanel show and hide, so the view's own
/// object and its presenter stay awake while the panel is hidden. A click on a button named "btnX"
/// sends "X".
/// </summary>
public class ViewMono<Mediator> : ObjMono<Mediator> where Mediator : MonoBehaviour {
    public GameObject panel;

    protected override void InitObj() {
        ViewObject = panel;
        InitButton();
    }

    protected override bool HandButton(GameObject btn) {
        if (base.HandButton(btn)) {
            return true;
        }
        OnSendMessage(btn.name.Substring(3));
        return false;
    }

    public virtual void ShowPanel() {
        ShowObj();
    }

    public virtual void HidePanel() {
        HideObj();
    }
}
