using UnityEngine;

public class ShareView : ViewMono<ShareViewPresenter> {
    public GameObject btnYes, btnNo;

    /// <summary>
    /// Shows the whole dialog, yes and no included.
    /// </summary>
    public override void ShowPanel() {
        base.ShowPanel();
        btnYes.SetActive(true);
        btnNo.SetActive(true);
    }

    public void HideYesNo() {
        btnYes.SetActive(false);
        btnNo.SetActive(false);
    }
}
