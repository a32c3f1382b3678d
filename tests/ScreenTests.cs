/*
 * Tests the game's UI screens. One test builds a level-list entry by hand; the others load the
 * Race or Garage scene and drive each screen's presenter through its public show methods and named
 * buttons. Each test then checks the labels, the saved preferences, the manager state and the
 * active scene that result. Shared helpers load scenes, click buttons by name, read label text,
 * test visibility and advance time, so each test runs in order from a fresh scene load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest {
    [Fact]
    public void LevelEntryShowsItsLevelAndReportsItsIndexWhenClicked() {
        // The entry gets no scene. Its star images, button, lock image and labels are created here
        // and handed to it by field name, so UpdateInfo and the click handler have something to
        // write to.
        var entry = new GameObject("UILevel").AddComponent<UILevel>();
        var stars = Enumerable.Range(0, 3).Select(i => new GameObject("star").AddComponent<Image>()).ToArray();
        var btnBg = new GameObject("btnBg").AddComponent<Button>();
        var imgLock = new GameObject("lock").AddComponent<Image>();
        var txtLevel = new GameObject("level").AddComponent<Text>();
        var txtName = new GameObject("name").AddComponent<Text>();
        Scenes.Set(entry, "imgStars", stars);
        Scenes.Set(entry, "btnBg", btnBg);
        Scenes.Set(entry, "imgLock", imgLock);
        Scenes.Set(entry, "txtLevel", txtLevel);
        Scenes.Set(entry, "txtName", txtName);
        int clicked = 0;
        // Records the index passed to the click callback, so the test can prove that clicking
        // reports the level's own index.
        entry.OnClickLevel = index => clicked = index;

        entry.UpdateInfo(new Level { Index = 4, Name = "Level4", Star = 2, Lock = true });
        Assert.Equal("4", txtLevel.text);
        Assert.Equal("Level4", txtName.text);
        // With Star = 2, the first two of the three star images are active and the third is
        // hidden.
        Assert.Equal(new[] { true, true, false }, stars.Select(s => s.gameObject.activeSelf));
        Assert.True(imgLock.gameObject.activeSelf);
        btnBg.onClick.Invoke();
        Assert.Equal(4, clicked);

        // Both 0 and 4 leave every star hidden: 0 is below the first star, and 4 is above the
        // three images that exist.
        foreach (var none in new[] { 0, 4 }) {
            entry.Star = none;
            Assert.DoesNotContain(stars, s => s.gameObject.activeSelf);
        }
    }

    [Fact]
    public void FailScreenShowsTheTimesAndRestartsOrGoesToTheGarage() {
        // Stores a best time of 42 under the best-time key suffixed with level 1, which is the
        // level set below, so the fail screen has a stored record to show.
        PreviewLabs.PlayerPrefs.SetInt(Player.INT_BESTTIME + 1, 42);
        Load("Race");
        PlayerManager.Instance.player.curLevel = 1;
        // After 3.5 seconds of play the used-time label reads "3", so the screen shows whole
        // seconds with the fraction dropped.
        Engine.Run(3.5f);
        FailViewPresenter.Instance.ShowPanel();
        Assert.Equal("3", Text("txtUseTime"));
        Assert.Equal("42", Text("txtBestTime"));

        var panel = GameObject.Find("FailViewPanel");
        Click("btnRestart");
        // Unity's bool conversion treats a destroyed object as false, so this checks that
        // restarting destroyed the panel captured before the click.
        Assert.False(panel);
        Assert.Equal("Race", SceneManager.GetActiveScene().name);
        Assert.Contains("Sound: click", Debug.lines);
        Engine.Frame();
        FailViewPresenter.Instance.ShowPanel();
        Click("btnMenu");
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SuccessScreenShowsTheTimesAndNextRaisesTheLevelAndReloads() {
        Load("Race");
        PlayerManager.Instance.player.curLevel = 2;
        Engine.Run(1.5f);
        SuccessViewPresenter.Instance.ShowPanel();
        Assert.Equal("1", Text("txtUseTime"));
        Assert.Equal("0", Text("txtBestTime"));

        var panel = GameObject.Find("SuccessViewPanel");
        Click("btnNext");
        Assert.False(panel);
        // Next raises the current level from 2 to 3 and reloads the same Race scene instead of
        // changing scenes.
        Assert.Equal(3, PlayerManager.Instance.player.curLevel);
        Assert.Equal("Race", SceneManager.GetActiveScene().name);
        Engine.Frame();
        SuccessViewPresenter.Instance.ShowPanel();
        Click("btnMenu");
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PauseMenuPausesSwitchesTheControlAndResumes() {
        // Control type 2 is the wheel mode. Clicking Button stores 1 and clicking Tilt stores 0,
        // and each choice swaps which on-screen control is shown.
        PlayerPrefs.SetInt("ControlType", 2);
        Load("Race");
        PauseViewPresenter.Instance.ShowPanel();
        Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
        // Opening pause sets the game state to PAUSE and freezes time with a time scale of 0.
        // Resume later restores the scale to 1.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Wheel", Text("ControlMode"));
        Assert.True(Shown("Wheel"));
        Assert.Equal("On", Text("txtSound"));
        Assert.Equal("Off", Text("txtMirrors"));

        Click("btnButton");
        Assert.Equal(1, PlayerPrefs.GetInt("ControlType"));
        Assert.Equal("Button", Text("ControlMode"));
        Assert.True(Shown("Buttons") && !Shown("Wheel"));
        // In button mode the car control's wheelControl flag is set, and in tilt mode it is
        // cleared.
        Assert.True(GameMgr.Instance.lineCarControl.wheelControl);
        Click("btnTilt");
        Assert.Equal(0, PlayerPrefs.GetInt("ControlType"));
        Assert.False(Shown("Buttons") || Shown("Wheel"));
        Assert.False(GameMgr.Instance.lineCarControl.wheelControl);

        Click("btnSound");
        Assert.True(SetManager.Instance.SoundMute);
        Assert.Equal("Off", Text("txtSound"));
        Click("btnMirrors");
        Assert.True(SetManager.Instance.UseMirrors);
        Assert.Equal("On", Text("txtMirrors"));
        Assert.True(Shown("Mirror"));

        Click("btnResume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("PauseViewPanel"));
        Assert.True(Shown("GameViewPanel"));
        PauseViewPresenter.Instance.ShowPanel();
        Click("btnRestart");
        Assert.Equal("Race", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SettingsToggleAndPaintIsPreviewedThenBoughtOrRefused() {
        Load("Garage");
        var body = GameMgr.Instance.lineCarControl.bodyMaterial;
        var own = CarManager.Instance.currentCar.color;
        Assert.Equal(own, body.GetColor("_DiffuseColor"));
        SetViewPresenter.Instance.ShowSeting();
        Assert.Equal("On", Text("txtSound"));
        Assert.Equal("Off", Text("txtMirrors"));
        Click("btnSound");
        Assert.True(SetManager.Instance.SoundMute);
        Assert.Equal("Off", Text("txtSound"));
        var music = GameObject.Find("SoundManager").GetComponent<AudioSource>();
        // Muting keeps the looping background music playing but sets its AudioSource to muted.
        Assert.True(music.isPlaying && music.loop && music.mute);
        Click("btnMirrors");
        Assert.True(SetManager.Instance.UseMirrors);
        Assert.Equal("On", Text("txtMirrors"));
        Click("btnSetClose");
        Assert.False(Shown("SetWindow"));

        SetViewPresenter.Instance.ShowColor();
        var swatch = GameObject.FindObjectsOfType<Button>().First(b => b.name == "btnColor");
        var color = swatch.GetComponent<Image>().color;
        swatch.onClick.Invoke();
        // Clicking a swatch only previews its color on the body material. Closing without buying
        // restores the car's own color.
        Assert.Equal(color, body.GetColor("_DiffuseColor"));
        Click("btnApplyColor");
        Assert.Equal("NOT Enough Coins", Text("txtTip"));
        Click("btnColorClose");
        Assert.False(Shown("ColorWindow"));
        Assert.Equal(own, body.GetColor("_DiffuseColor"));

        // With 1500 coins added the purchase succeeds and the coin label then reads 500. The
        // bought color is checked on a fresh Car(0).
        PlayerManager.Instance.AddCoins(1500);
        SetViewPresenter.Instance.ShowColor();
        swatch.onClick.Invoke();
        Click("btnApplyColor");
        Assert.Equal("Success", Text("txtTip"));
        Assert.Equal("500", Text("txtCoin"));
        Assert.Equal(color, new Car(0).color);
    }

    [Fact]
    public void QuitDialogOpensWithoutYesNoAndClosesOrQuits() {
        Load("Garage");
        // This variant shows only the close button and hides the Yes and No buttons.
        ShareViewPresenter.Instance.ShowPanelAndMore();
        Assert.True(Shown("btnClose"));
        Assert.False(Shown("btnYes") || Shown("btnNo"));
        Click("btnClose");
        Assert.False(Shown("ShareViewPanel"));

        ShareViewPresenter.Instance.ShowPanel();
        Click("btnNo");
        Assert.False(Shown("ShareViewPanel"));
        bool quit = false;
        // Subscribes before Yes is clicked, so the Application.quitting event proves that Yes
        // starts quitting the app.
        Application.quitting += () => quit = true;
        ShareViewPresenter.Instance.ShowPanel();
        Click("btnYes");
        Assert.True(quit);
    }

    [Fact]
    public void TipShowsItsMessageAgainWhenAlreadyOpen() {
        Load("Race");
        // Sending a second tip while the first is still open keeps the panel shown and replaces
        // its text with the newer message.
        TipViewPresenter.Instance.UpdateTipMessage("first");
        TipViewPresenter.Instance.UpdateTipMessage("second");
        Assert.True(Shown("TipViewPanel"));
        Assert.Equal("second", Text("txtTip"));
    }
}
