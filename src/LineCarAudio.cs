/*
 * Drives a looping engine sound from the car's revs. Awake configures and starts the AudioSource
 * from m_AudioClip, then each frame Update turns LineCarControl.Revs into a pitch. Chanage briefly
 * lowers the volume when it is run as a coroutine.
 */
using UnityEngine;
using System.Collections;


public class LineCarAudio : MonoBehaviour
{
    public AudioClip m_AudioClip;
    private LineCarControl lineCarControl;

    public AudioSource source;//声源
    private float pitch;



    public float p;
     public float pitchMultiplier = 1f;
     public float pitchMin = 1f;

     public float pitchMax = 2f;

    public float highPitchMultiplier = 0.25f;

    public float maxRolloffDistance = 500f;

    public float dopplerLevel = 1f;

    public bool useDoppler = true;





    // Use this for initialization
    private void Awake()
    {
        lineCarControl = GetComponent<LineCarControl>();

        SetUpEngineAudioSource(m_AudioClip);

    }

    // Update is called once per frame
    private void Update()
    {
        pitch = LineCarControl.ULerp(pitchMin, pitchMax, lineCarControl.Revs);
        // Caps the interpolated value at pitchMax before scaling.
        pitch = Mathf.Min(pitchMax, pitch);



         // With the defaults, a capped pitch of 2 gives 2 * 1 * 0.25 + 0 = 0.5; p adds a flat
         // offset after scaling.
         source.pitch = pitch * pitchMultiplier * highPitchMultiplier + p;

    }




    // sets up and starts the engine audio source
    private void SetUpEngineAudioSource(AudioClip clip)
    {
        source.clip = clip;

        source.volume = 1f;

        source.loop = true;

        //开始位置
        source.time = Random.Range(0f, clip.length);
        source.Play();
        source.minDistance = 5;
        source.maxDistance = maxRolloffDistance;
        source.dopplerLevel = 0;
        source.mute = PreviewLabs.PlayerPrefs.GetBool("Mute");
    }



    public IEnumerator Chanage()
    {
        source.volume = 0.7f;

        // This must be run through StartCoroutine; the volume dips to 0.7 for 0.3 seconds, then
        // returns to full.
        yield return new WaitForSeconds(0.3f);

        source.volume = 1f;
    }
}
