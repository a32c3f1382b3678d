/// <summary>
/// Base for presenters that drive a view component on the same GameObject. Start fetches the view
/// and subscribes Execute to its OnSendMessage, so view messages reach subclass overrides. Panel
/// show and hide calls forward to the view, and tip messages go to TipViewPresenter.
/// </summary>
public class ViewPresenterMono<Mediator, View> : SingleMono<Mediator> where Mediator : UnityEngine.MonoBehaviour where View : ViewMono<Mediator> {
    protected View ViewComponent;
    protected virtual void Start() {
        ViewComponent = GetComponent<View>();
        InitPanel();
    }
    protected virtual void Execute(string vv, object o) {
    }
    protected virtual void InitPanel() {
        ViewComponent.OnSendMessage += Execute;
    }
    protected virtual void ClearPanel() {
    }
    public virtual void ShowPanel() {
        ViewComponent.ShowPanel();
    }
    public virtual void HidePanel() {
        ViewComponent.HidePanel();
    }
    public virtual void ShowTipMessage(string message) {
        TipViewPresenter.Instance.UpdateTipMessage(message);
    }
}
