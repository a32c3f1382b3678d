using UnityEngine;

/// <summary>
/// Plays the named clips from Resources on one source that outlives scene loads; silent while
/// SetManager.SoundMute is on.
/// </summary>
public class SoundManager : Single<SoundManager> {
    private readonly AudioSource source;

    public SoundManager() {
        GameObject go = new GameObject("SoundManager");
        Object.DontDestroyOnLoad(go);
        source = go.AddComponent<AudioSource>();
    }

    public void PlayAudio(string name) {
        source.mute = SetManager.Instance.SoundMute;
        source.PlayOneShot(Resources.Load<AudioClip>(name));
    }

    public void PlayBGM() {
        source.mute = SetManager.Instance.SoundMute;
        source.clip = Resources.Load<AudioClip>("bgm");
        source.loop = true;
        source.Play();
    }
}
