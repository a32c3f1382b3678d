/*
 * Handles the fail screen: on show, it fills the view with the run's elapsed and best times. It
 * also maps the view's events either to reloading the active scene or to loading the garage scene,
 * then plays a click.
 */
using UnityEngine.SceneManagement;

public class FailViewPresenter : ViewPresenterMono<FailViewPresenter, FailView>
{
    #region

    public FailViewPresenter()
    {
    }

    #endregion

    public void UpdateTime() {

        // Whole seconds since GameMgr.startPlayTime, truncated: a Time.time of 75.8 with a start
        // of 10.2 gives 65.6, shown as 65.
        ViewComponent.UseTime = (int)(UnityEngine.Time.time  - GameMgr.Instance.startPlayTime);
        ViewComponent.BestTime = (int)PlayerManager.Instance.player.GetBestTime(PlayerManager.Instance.player.curLevel);

    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        UpdateTime();
    }

    protected override void Execute(string vv, object o)
    {
        base.Execute(vv, o);
        // Enum.Parse throws if the event string names no FailViewEvent member, so no click sound
        // plays then.
        var p = (FailViewEvent)System.Enum.Parse(typeof(FailViewEvent), vv);
        switch (p)
        {
            case FailViewEvent.Restart: SceneManager.LoadScene(SceneManager.GetActiveScene().name); break;
            case FailViewEvent.Menu: SceneManager.LoadScene(GameMgr.Instance.garageName); break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }
        SoundManager.Instance.PlayAudio("click");
    }
}
