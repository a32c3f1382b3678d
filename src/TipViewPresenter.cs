/// <summary>
/// Replaces the tip text while its panel is hidden, then reshows it.
/// </summary>
public class TipViewPresenter : ViewPresenterMono<TipViewPresenter, TipView> {
    public void UpdateTipMessage(string message) {
        HidePanel();
        ViewComponent.UpdateTipMess(message);
        ShowPanel();
    }
}
