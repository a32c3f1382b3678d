using UnityEngine;

public class GameView : ViewMono<GameViewPresenter> {
    /// <summary>
    /// The rear-view mirror; SetManager.SetUseMirrors shows or hides it.
    /// </summary>
    public GameObject mirror;
}
