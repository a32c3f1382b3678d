using UnityEngine.UI;

public class TipView : ViewMono<TipViewPresenter> {
    public Text txtTip;

    public void UpdateTipMess(string text) {
        txtTip.text = text;
    }
}
