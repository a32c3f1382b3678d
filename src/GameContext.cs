/*
 * Bootstraps the game once. The first instance becomes the static gameContext, keeps the screen
 * awake, creates each missing manager singleton and resets timeScale to 1.
 */
using UnityEngine;

public class GameContext : MonoBehaviour {
    public static GameContext gameContext;

    public GameContext() {
    }

    private void Awake() {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Any later instance destroys its own GameObject, so only the first one sets up the
        // managers.
        if (gameContext) {
            Destroy(gameObject);
        } else {
            gameContext = this;

            if (CarManager.Instance == null) {
                new CarManager();
            }
            if (PlayerManager.Instance == null) {
                new PlayerManager();
            }
            if (SetManager.Instance == null) {
                new SetManager();
            }
            if (GameMgr.Instance == null) {
                new GameMgr();
            }
            if (ResManager.Instance == null) {
                new ResManager();
            }
            
            Time.timeScale = 1f;
        }
    }
}
