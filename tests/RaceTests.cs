/*
 * Tests load the Race scene and step time with Engine.Run and Engine.Frame to check the looping
 * road, the timed pickup, the countdown, the engine sound, the nitro flames and a few small
 * effects. Triggers are fired by sending OnTriggerEnter with a chosen collider, so each case
 * controls which object enters. Expected values follow from the seconds run; for example, the
 * pickup is checked just before and just after the five-second mark.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest {
    [Fact]
    public void PlayerInTheRoadTriggerMovesTheSegmentAFullLoopAheadAndCycles() {
        Load("Race");
        var roads = RoadSetting.Instance.roads;
        // A collider tagged AI entering a road trigger must leave the segment where it is; only
        // the player moves segments.
        var traffic = new GameObject("CarAI") { tag = "AI" }.AddComponent<Collider>();
        roads[0].GetComponentsInChildren<TriggerNextRoad>()[0].gameObject.SendMessage("OnTriggerEnter", traffic);
        Assert.Equal(0, roads[0].transform.localPosition.z);

        var player = GameObject.Find("Player").GetComponent<Collider>();
        // Five player entries cycle through the four segments. After the first, segment 0 is
        // hidden, 1 and 2 are shown and 3 is hidden. Segment 0 starts at z 0 and is moved twice to
        // end at 800, so each move is 400, a full loop of four segments 100 apart; the others move
        // once, for example 100 to 500.
        for (int i = 0; i < 5; i++) {
            roads[i % 4].GetComponentsInChildren<TriggerNextRoad>()[0].gameObject.SendMessage("OnTriggerEnter", player);
            if (i == 0) Assert.Equal(new[] { false, true, true, false }, roads.Select(r => r.activeSelf));
        }
        Assert.Equal(new float[] { 800, 500, 600, 700 }, roads.Select(r => r.transform.localPosition.z));
    }

    [Fact]
    public void OneTimePickupIsPlacedInALaneEveryFiveSecondsAndHiddenAtTheEnd() {
        Load("Race");
        // At 4.5 s no pickup exists; by 5.5 s one is placed, with its x among the lane positions
        // in roadWay and its z at the SpawnTime marker.
        Engine.Run(4.5f);
        Assert.False(Shown("AddTime(Clone)"));
        Engine.Run(1);
        var pickup = GameObject.Find("AddTime(Clone)");
        Assert.Contains(pickup.transform.position.x, RoadSetting.Instance.roadWay);
        Assert.Equal(GameObject.Find("SpawnTime").transform.position.z, pickup.transform.position.z);

        // After the hide trigger deactivates the pickup, another 5.5 s passes the next five-second
        // mark, yet exactly one clone still exists.
        GameObject.Find("TriggerHideCar").SendMessage("OnTriggerEnter", pickup.GetComponent<Collider>());
        Assert.False(pickup.activeSelf);
        Engine.Run(5.5f);
        Assert.Single(GameObject.FindObjectsOfType<Transform>(), t => t.name == "AddTime(Clone)");
    }

    [Fact]
    public void CountdownShowsEachStepForASecondThenHides() {
        Load("Race");
        // Each step is checked in the middle of its second, when it alone of the three is shown;
        // at 3.5 s, half a second after the third step, the countdown is gone.
        foreach (var step in new[] { "g1", "g2", "g3" }) {
            Engine.Run(0.5f);
            Assert.Equal(new[] { step }, new[] { "g1", "g2", "g3" }.Where(Shown));
            Engine.Run(0.5f);
        }
        Engine.Run(0.5f);
        Assert.False(Shown("Countdown"));
    }

    [Fact]
    public void EngineLoopIsMutedBySavedMuteAndItsPitchFollowsTheRevs() {
        // The saved mute flag is written before loading so the engine sound starts muted; it still
        // plays and loops.
        PreviewLabs.PlayerPrefs.SetBool("Mute", true);
        Load("Race");
        var engine = GameObject.Find("Player").GetComponent<LineCarAudio>();
        Assert.True(engine.source.isPlaying && engine.source.loop && engine.source.mute);
        Assert.InRange(engine.source.time, 0, engine.m_AudioClip.length);

        var car = CarManager.Instance.currentCar;
        // Half the max speed gives a pitch of 1.5 times highPitchMultiplier; twice the max is
        // expected to stop at pitchMax times the multiplier.
        car.currentSpeed = car.MaxSpeed / 2;
        Engine.Frame();
        Assert.Equal(1.5f * engine.highPitchMultiplier, engine.source.pitch, 4);
        car.currentSpeed = car.MaxSpeed * 2;
        Engine.Frame();
        Assert.Equal(engine.pitchMax * engine.highPitchMultiplier, engine.source.pitch, 4);

        // Chanage sets the volume to 0.7 at once, keeps it there past 0.2 s, and has it back at 1
        // by 0.4 s.
        engine.StartCoroutine(engine.Chanage());
        Assert.Equal(0.7f, engine.source.volume);
        Engine.Run(0.2f);
        Assert.Equal(0.7f, engine.source.volume);
        Engine.Run(0.2f);
        Assert.Equal(1, engine.source.volume);
    }

    [Fact]
    public void NitroFlamesAnimateFaceTheCameraAndSwitchPalettes() {
        Load("Race");
        var nitro = GameObject.FindObjectsOfType<NitroFire>()[0];
        var material = nitro.GetComponent<Renderer>().material;
        var fire2 = nitro.fire2.GetComponent<Renderer>().material;
        var flash = nitro.flashFire.GetComponent<Renderer>().material;
        var frames = new HashSet<Vector2>();
        var flashFrames = new HashSet<Vector2>();
        // Four frames give four distinct texture offsets for both the flame and the flash, so each
        // frame shows a new cell of the sheet.
        for (int i = 0; i < 4; i++) {
            Engine.Frame();
            frames.Add(material.mainTextureOffset);
            flashFrames.Add(flash.mainTextureOffset);
        }
        Assert.Equal(4, frames.Count);
        Assert.Equal(4, flashFrames.Count);

        // With the camera offset by (1, 1, 0) from the flame's parent, the flame is expected to
        // roll to -45 degrees, the angle of that diagonal.
        GameObject.FindGameObjectWithTag("MainCamera").transform.position = nitro.transform.parent.position + new Vector3(1, 1, 0);
        Engine.Frame();
        Assert.Equal(-45, nitro.transform.localEulerAngles.z, 3);

        // The palette depends on the nitro level and the AI flag: level 2 gives the super colors,
        // with its own color for AI, and level 1 gives the normal ones.
        nitro.SetCurrentActiveNitros(2, false);
        Assert.Equal((Color)NitroFire.color_super_fire2, material.GetColor("_TintColor"));
        Assert.Equal((Color)NitroFire.color_super_fire2, fire2.GetColor("_TintColor"));
        Assert.Equal((Color)NitroFire.color_super_fire1, flash.GetColor("_TintColor"));
        nitro.SetCurrentActiveNitros(2, true);
        Assert.Equal((Color)NitroFire.color_super_ai, material.GetColor("_TintColor"));
        nitro.SetCurrentActiveNitros(1, true);
        Assert.Equal((Color)new Color32(59, 48, 48, 128), material.GetColor("_TintColor"));
        Assert.Equal((Color)NitroFire.color_normal_fire2, fire2.GetColor("_TintColor"));
        Assert.Equal((Color)NitroFire.color_normal_fire1, flash.GetColor("_TintColor"));

        // Disabling and re-enabling the flame resets its tint alpha to 0.5.
        nitro.gameObject.SetActive(false);
        nitro.gameObject.SetActive(true);
        Assert.Equal(0.5f, material.GetColor("_TintColor").a);

        // At time scale 0.4, a frame leaves the offset unchanged, so the animation does not
        // advance while time is slowed this much.
        Time.timeScale = 0.4f;
        var offset = material.mainTextureOffset;
        Engine.Frame();
        Assert.Equal(offset, material.mainTextureOffset);
    }

    [Fact]
    public void SmallEffectsShakeHideAndSpin() {
        // Shake is expected to move the RectTransform off its start by a nonzero amount under 0.7
        // units, which is a squared distance below 0.49.
        var shaken = new GameObject("Shake");
        shaken.AddComponent<RectTransform>().localPosition = new Vector3(5, 5, 0);
        shaken.AddComponent<Shake>();
        Engine.Frame();
        var away = shaken.transform.localPosition - new Vector3(5, 5, 0);
        Assert.InRange(away.x * away.x + away.y * away.y + away.z * away.z, 1e-12f, 0.49f);

        var glass = new GameObject("Glass");
        // HideGlass hides its object after about one second: it is still shown at 0.9 s and gone
        // by 1.1 s.
        glass.AddComponent<HideGlass>();
        Engine.Run(0.9f);
        Assert.True(glass.activeSelf);
        Engine.Run(0.2f);
        Assert.False(glass.activeSelf);

        var spinner = new GameObject("Spinner").AddComponent<rotateAmi>();
        // At 90 degrees per second, one second turns the spinner to 90 degrees about z.
        spinner.speed = 90;
        Engine.Run(1);
        Assert.Equal(90, spinner.transform.localEulerAngles.z, 2);
    }
}
