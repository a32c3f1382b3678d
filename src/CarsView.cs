using UnityEngine.UI;

public class CarsView : ViewMono<CarsViewPresenter> {
    public Text txtCoin;

    public void UpdateCoin(int coins) {
        txtCoin.text = coins.ToString();
    }
}
