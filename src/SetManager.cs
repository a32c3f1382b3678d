public class SetManager {
    public const string BOOL_MUTE = "Mute";
    public const string BOOL_MIRRORS = "UseMirrors";
    public static SetManager Instance;

    public SetManager() {
        Instance = this;
    }

    public bool SoundMute {
        get {
            return PreviewLabs.PlayerPrefs.GetBool(BOOL_MUTE);
        }
        set {
            PreviewLabs.PlayerPrefs.SetBool(BOOL_MUTE, value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    public bool UseMirrors {
        get {
            return PreviewLabs.PlayerPrefs.GetBool(BOOL_MIRRORS);
        }
        set {
            PreviewLabs.PlayerPrefs.SetBool(BOOL_MIRRORS, value);
            PreviewLabs.PlayerPrefs.Flush();
        }
    }

    /// <summary>
    /// Shows or hides the rear-view mirror of the race screen.
    /// </summary>
    public void SetUseMirrors(bool use) {
        GameViewPresenter.Instance.GetComponent<GameView>().mirror.SetActive(use);
    }
}
