using UnityEngine;

/// <summary>
/// The race screen: the race starts with it, under the saved mirror setting.
/// </summary>
public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView> {
    protected override void Start() {
        base.Start();
        GameMgr.Instance.startPlayTime = Time.time;
        SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
    }
}
