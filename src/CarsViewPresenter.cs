/// <summary>
/// The garage: the player's coins and the shown car.
/// </summary>
public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView> {
    public LineCarControl lineCarControl;

    protected override void Start() {
        base.Start();
        lineCarControl = GameMgr.Instance.lineCarControl;
        UpdateCoin();
        ShowCurrCar();
    }

    public void UpdateCoin() {
        ViewComponent.UpdateCoin(PlayerManager.Instance.player.coins);
    }

    /// <summary>
    /// Paints the shown car in the current car's own colour, dropping an unbought preview.
    /// </summary>
    public void ShowCurrCar() {
        lineCarControl.bodyMaterial.SetColor("_DiffuseColor", CarManager.Instance.currentCar.color);
    }
}
