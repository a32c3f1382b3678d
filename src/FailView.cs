using UnityEngine.UI;

public class FailView : ViewMono<FailViewPresenter> {
    public Text txtUseTime, txtBestTime;

    public int UseTime { set { txtUseTime.text = value.ToString(); } }

    public int BestTime { set { txtBestTime.text = value.ToString(); } }
}
