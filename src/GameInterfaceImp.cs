using UnityEngine;
using UnityEngine.SceneManagement;

public class GameInterfaceImp {
    public GameInterfaceImp() {
    }

    public void AddCoins(int coins) {
        // Coins are credited only in the Garage scene; anywhere else this calls ContinueGame
        // instead.
        if (SceneManager.GetActiveScene().name != "Garage") {
            GameMgr.Instance.ContinueGame(); 
        } else {
            PlayerManager.Instance.player.coins += coins;
            SingleMono<TipViewPresenter>.Instance.UpdateTipMessage("Got " + coins + " Coins.");
            SingleMono<CarsViewPresenter>.Instance.UpdateCoin();
        }
    }
}
