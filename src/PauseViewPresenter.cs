/*
 * Runs the in-game pause menu. ShowPanel sets the PAUSE state, stops time with a timeScale of 0,
 * reapplies the saved control type and refreshes the sound and mirror labels. Execute maps each
 * view event to one of three things: leaving the pause, choosing a control scheme, or toggling
 * sound or mirrors in SetManager. Choosing a scheme updates the view, the car control's
 * wheelControl flag, the ControlType pref and the input system. Every event that parses ends with
 * a click sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter,PauseView>
{
    #region 
   
    public PauseViewPresenter()
    {
      
    }


    #endregion
  
    protected override void Execute(string vv, object o)
    {
        base.Execute(vv, o);
        var p = (PauseViewEvent)System.Enum.Parse(typeof (PauseViewEvent), vv);
      switch (p)
          {
              case PauseViewEvent.Menu:
                  // timeScale is a global that persists across scene loads, so it must go back to
                  // 1 here or the loaded scene would start frozen.
                  Time.timeScale = 1;
                  SceneManager.LoadScene(GameMgr.Instance.garageName);
                  break;
              case PauseViewEvent.Restart:
                  Time.timeScale = 1;
                  SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                  break;
              case PauseViewEvent.Resume:
                  ResumeGame();
                  break;
            case PauseViewEvent.Button:
                  SetButtonController();
                  break;
            case PauseViewEvent.Wheel:
                SetWheelController();
                break;
            case PauseViewEvent.Tilt:
                  SetTiltController();
                  break;
            case PauseViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
                break;
            case PauseViewEvent.Mirrors:
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "On" : "Off");
                // Unlike the settings screen, the pause menu also passes the new mirror value to
                // SetUseMirrors.
                SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
                break;
              default:
                  break;
          }
        SoundManager.Instance.PlayAudio("click");
    }

    void ResumeGame() {

        HidePanel();
        GameViewPresenter.Instance.ShowPanel();
        Time.timeScale = 1;
        
    }

    void SetDefController() {

        // ControlType codes are 0 for tilt, 1 for buttons and 2 for wheel. A missing key gives 0
        // (tilt), and any other stored value leaves the controller as it is.
        int i = PlayerPrefs.GetInt("ControlType", 0);
        switch (i)
        {
            case 0: SetTiltController(); break;
            case 1: SetButtonController(); break;
            case 2: SetWheelController(); break;
        }
    }

    void SetMirrorsAndSound() {

        ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "On" : "Off");
    }

    void SetController(int ty) {

        // Each scheme setter saves its code before switching the input system, so the next
        // ShowPanel reselects the same scheme through SetDefController.
        PlayerPrefs.SetInt("ControlType", ty);
        InputSystem.inputSystem.SwitchController();
    }

    void SetTiltController() {

        ViewComponent.SelTilt();
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(0);
    }

    void SetWheelController()
    {

        ViewComponent.SelWheel();
        GameMgr.Instance.lineCarControl.wheelControl = true;
        SetController(2);
    }

    void SetButtonController() {

        ViewComponent.SelButton();
        // Buttons share wheelControl = true with the wheel scheme; only tilt clears it.
        GameMgr.Instance.lineCarControl.wheelControl = true;
        SetController(1);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        // A timeScale of zero freezes time-driven gameplay until Resume, Restart or Menu sets it to 1.
        Time.timeScale = 0;
        SetDefController();
        SetMirrorsAndSound();
    }
}
