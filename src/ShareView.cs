using UnityEngine;

public class ShareView : ViewMono<ShareViewPresenter> {
    public GameObject btnYes, btnNo;

    public void HideYesNo() {
        btnYes.SetActive(false);
        btnNo.SetActive(false);
    }
}
