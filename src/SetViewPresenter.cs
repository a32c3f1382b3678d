/*
 * Drives the garage's settings and colour windows. Sound and mirror events toggle SetManager flags
 * and refresh their labels. A Color event only previews the colour on the shown car's body
 * material and in CarManager.currentColor. ApplyColor makes it stick by charging 1000 coins
 * through BuyColor, and ColorClose asks CarsViewPresenter to show the current car again.
 */
using UnityEngine;

public class SetViewPresenter : ViewPresenterMono<SetViewPresenter,SetView>
{
    #region 
   
    public SetViewPresenter()
    {
      
    }


    #endregion

    protected override void Execute(string vv,object o)
    {
        base.Execute(vv,o);
        var p = (SetViewEvent)System.Enum.Parse(typeof (SetViewEvent), vv);
        switch (p)
            {
              case SetViewEvent.Sound:
                  SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                  ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
                // PlayBGM is called after every sound toggle, whichever way the flag went.
                SoundManager.Instance.PlayBGM();
                break;
            case SetViewEvent.Mirrors:
                  SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                  ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "On" : "Off");
                  break;
            case SetViewEvent.Color:
                  // The event payload must be a boxed Color; any other payload throws
                  // InvalidCastException on this unboxing cast.
                  var color = (Color) o;
                  CarsViewPresenter.Instance.lineCarControl.bodyMaterial.SetColor("_DiffuseColor",color);
                  CarManager.Instance.currentColor = color;
                  break;
            case SetViewEvent.ApplyColor:
                  BuyColor();
                  break;
            case SetViewEvent.ColorClose:
                  CarsViewPresenter.Instance.ShowCurrCar();
                  break;
            case SetViewEvent.SetClose:
                  break;
           default:


               break;
          }
    }

    public void BtnSound() {
  
  }

    public override void ShowPanel()
    {
        base.ShowPanel();
    }

    public void ShowSeting() {
        ViewComponent.ShowSetWindow();
        // The labels are read from SetManager's current flags each time the window opens, so they
        // also reflect changes made from the pause menu.
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute ? "Off" : "On");
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors ? "On" : "Off");
    }

    public void ShowColor() {
        ViewComponent.ShowColorWindow();
    }

    public void BuyColor() {
        // Nothing is saved unless SpendCoins returns true.
        if (PlayerManager.Instance.SpendCoins(1000))
        {
            // The colour is saved under the car object's name, and then the coin display and the
            // car's in-memory colour are updated. On failure, currentColor keeps the previewed
            // colour without saving it.
            PreviewLabs.PlayerPrefs.SetColor(CarManager.Instance.currentCar.name,CarManager.Instance.currentColor);
            CarsViewPresenter.Instance.UpdateCoin();
            CarManager.Instance.currentCar.color = CarManager.Instance.currentColor;
            ShowTipMessage("Success");
        }
        else {
            ShowTipMessage("NOT Enough Coins");
        }
     
    }

 
   
}
