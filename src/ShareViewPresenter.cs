/*
 * Handles button messages from the share view by parsing the message string into a ShareViewEvent:
 * Close and No hide the panel, Yes quits the application, and Left and Right do nothing. Every
 * handled event then plays a click sound.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public enum ShareViewEvent {
    Left,
    Right,
    Close,
    Yes,
    No
}
public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView> {
    /// <summary>
    /// Shows the panel first, then hides its yes and no controls on top of that.
    /// </summary>
    public void ShowPanelAndMore() {
        ShowPanel();
        ViewComponent.HideYesNo();
    }
    protected override void Execute(string vv, object o) {
        base.Execute(vv, o);
        // Enum.Parse throws on a string that names no member, so the switch and the click sound
        // never run for it.
        var eventData = (ShareViewEvent) Enum.Parse(typeof(ShareViewEvent), vv);
        switch (eventData) {
            case ShareViewEvent.Left:
                break;
            case ShareViewEvent.Right:
                break;
            case ShareViewEvent.Close:
                HidePanel();
                break;
            case ShareViewEvent.Yes:
                QuitGame();
                break;
            case ShareViewEvent.No:
                HidePanel();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        SoundManager.Instance.PlayAudio("click");
    }
    private void QuitGame() {
        Application.Quit();
    }
}
