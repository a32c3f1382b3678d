using UnityEngine;

public class GameMgr {
    public static GameMgr Instance;
    public string garageName = "Garage";
    /// <summary>
    /// Time.time when the race began; the fail and success screens subtract it.
    /// </summary>
    public float startPlayTime;
    public GameState GameState;
    public LineCarControl lineCarControl;
    public GameObject triggerHideCar;

    public GameMgr() {
        Instance = this;
    }

    /// <summary>
    /// Takes the race up again after a rewarded video.
    /// </summary>
    public void ContinueGame() {
        FailViewPresenter.Instance.HidePanel();
        GameViewPresenter.Instance.ShowPanel();
        GameState = GameState.PLAY;
        Time.timeScale = 1;
    }
}
