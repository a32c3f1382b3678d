/*
 * Declares shared enumerations. The image-effect modes sit inside the
 * UnityStandardAssets.ImageEffects namespace. The global namespace holds car, camera, input, item,
 * trigger and game-state kinds, plus the button event sets for several views.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA
    }

    public enum BloomScreenBlendMode
    {
        Screen,
        Add
    }

    public enum HDRBloomMode
    {
        Auto,
        On,
        Off
    }

    public enum LensflareStyle34
    {
        Ghosting,
        Anamorphic,
        Combined
    }

    public enum TweakMode34
    {
        Basic,
        Complex
    }
}

/// <summary>
/// Unless given explicit values, members number from 0 in declared order, so inserting one shifts
/// the values of those after it wherever they are stored as integers.
/// </summary>
public enum AIType {
    Vertical,
    Chanage
}

public enum CarLevel {
    A,
    B,
    S
}

public enum CameraType {
    Left,
    Right,
    Center,
    Back,
    Forward
}

public enum FlareType {
    Negative,
    Positive
}

public enum GameState {
    HOME, CARSSELECT, PAUSE, OVER, PLAY, LEVEL
}

public enum InputType {
    Keyboard, Mobile
}

public enum ItemType {
    Ring,
    Mirror,
    Spoiler
}

/// <summary>
/// If a member name is parsed from a view message string with Enum.Parse, as the share and success
/// events are, renaming it means its string no longer matches.
/// </summary>
public enum OverViewEvent {
    Restart,
    Achievement,
    Menu,
    Free,
    Cancel,
    Rank
}

public enum PauseViewEvent {
    ShowSet,
    Restart,
    Menu,
    Resume,
    Button,
    Tilt,
    Wheel,
    Mirrors,
    Sound
}

public enum SetViewEvent {
    Sound,
    Mirrors,
    Transmission,
    SetClose,
    ColorClose,
    Color,
    ApplyColor
}

public enum FailViewEvent {
    Restart,
    Menu
}

public enum LevelViewEvent {
    Back,
    Play,
    Rate,
    Pre,
    Next,
    Level,
    Share
}

public enum Way {
    One,
    Two,
    Three,
    Foure
}

public enum TriggerType {
    Front,
    Back
}
