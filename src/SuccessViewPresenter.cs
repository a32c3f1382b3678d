/*
 * Handles the success view's buttons and fills in its times. Restart reloads the active scene, and
 * Menu loads the scene named by GameMgr's garageName. Next raises the player's current level
 * before reloading, so the same scene opens on the following level. Every handled event then plays
 * a click sound.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public enum SuccessViewEvent {
    Restart,
    Menu,
    Next
}
public class SuccessViewPresenter : ViewPresenterMono<SuccessViewPresenter, SuccessView> {
    protected override void Execute(string vv, object o) {
        base.Execute(vv, o);
        var eventData = (SuccessViewEvent) Enum.Parse(typeof(SuccessViewEvent), vv);
        switch (eventData) {
            case SuccessViewEvent.Restart:
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;
            case SuccessViewEvent.Menu:
                SceneManager.LoadScene(GameMgr.Instance.garageName);
                break;
            case SuccessViewEvent.Next:
                PlayerManager.Instance.player.curLevel++;
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        SoundManager.Instance.PlayAudio("click");
    }

    public override void ShowPanel() {
        base.ShowPanel();
        UpdateTime();
    }

    public void UpdateTime() {
        // Whole seconds since play began, truncated: with Time.time at 83.7 and startPlayTime at
        // 20.2, the view shows 63.
        ViewComponent.UseTime = (int)(Time.time - GameMgr.Instance.startPlayTime);
        // Looks up the best time for the current level, which Next will have raised by the time
        // this scene reloads.
        ViewComponent.BestTime = (int)PlayerManager.Instance.player.GetBestTime(PlayerManager.Instance.player.curLevel);
    }
}
