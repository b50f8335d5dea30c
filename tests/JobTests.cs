/*
 * Runs scripts through the example and checks what lands in Engine.Log, matching entries by text
 * and by time. Every test shares the engine's static scene, log, clock and coroutine list;
 * Program.Build clears them through Engine.Reset, which is why the tests run one at a time. The
 * theory hands whole command lines to Program.Main, so its first word picks the script, a leading
 * number sets the seconds and later words are Method@time messages. The facts call Build once and
 * then Program.Run several times; only Build sets the clock back to 0, so each Run carries on from
 * where the last one stopped.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one scene at a time, as Unity is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of ../shared/jobs.md, run as the example runs it, then the branches they rest on.</summary>
public class JobTests
{
    /// <summary>Runs the example's command line and checks each "time text" line in its log.</summary>
    [Theory]
    [InlineData("AttackElis", "0 PlayerCamera.NoiseAndScratches.enabled = true", "0 PlayerCamera.NoiseAndScratches.grainIntensityMin = 0.5",
        "0 ElisOBJ.SetActive(true)", "2 screen fades to black",
        "3 ElisOBJ.SetActive(false)", "3.5 screen fades to clear", "3.5 PlayerCamera.NoiseAndScratches.enabled = false")]
    [InlineData("Camera1", "0 Friz.SetActive(true)", "0 screen fades to black", "0.5 PlayerCamera1.Camera.enabled = false",
        "1 CameraAnim.SetActive(true)", "1 TextNGUI.SetActive(true)", "1 screen fades to clear", "6 screen fades to black",
        "7 CameraAnim.SetActive(false)", "7 PlayerCamera1.Camera.enabled = true", "7 AntiFriz.SetActive(true)", "7 screen fades to clear",
        "8 Destroy(Camera1)")]
    [InlineData("Doog1Anim", "5 DOGRUT1.Animation.Play(DOGRUTA)", "5 DOG1.Animation.Play(DOGWalk)", "6 DOG1.Animation.Play(DOGSit)",
        "6 DOGRUT2.Animation.Play(DOGRUTA2)", "6 DOG2.Animation.Play(DOGWalk)", "7 DOG2.Animation.Play(DOGSit2)")]
    [InlineData("DoorClose 2 Close Close@1", "0 Door.AudioSource.PlayOneShot(closeSound, 1)", "0 Door.Animation.Play(ol)",
        "1 Door.AudioSource.PlayOneShot(closeSound, 1)", "1 Door.Animation.Play(ol)")]
    [InlineData("DoorOpenClose 5 DoorCloseS DoorOpen@1 DoorCloseS2@2", "0 Sound.AudioSource.PlayOneShot(SaundClose, 0.8)",
        "0 DoorClose.SetActive(false)", "0 DoorCloseD.SetActive(true)", "0 Destroy(TeleporLevel)", "1 Sound.AudioSource.PlayOneShot(SaundOpen, 1)",
        "1 LevelWin.SetActive(true)", "2 Sound.AudioSource.PlayOneShot(SaundClose2, 0.8)", "4 Soobshenie.SetActive(true)",
        "4 BlocnotRUS.SetActive(true)")]
    [InlineData("DoorOpenM 25 opendoor OpenM@2 CloseM@4", "0 DoorO.Collider.enabled = false", "0 Door.Animation.Play(DoorOpen)",
        "2 Door.AudioSource.PlayOneShot(openSoundM, 1)", "2 Door.Animation.Play(os)", "4 Door.AudioSource.PlayOneShot(closeSound, 1)",
        "4 Door.Animation.Play(DoorClose)", "25 DoorO.Collider.enabled = true")]
    [InlineData("ElisCloseDoor 25 opendoor opendoor@2 Elis@4", "0 DoorO.Collider.enabled = false", "0 Elis2.SetActive(false)",
        "0 Door.Animation.Play(DoorOpen)", "1 DoorO.Collider.enabled = true", "2 DoorO.Collider.enabled = false", "2 Door.Animation.Play(DoorClose)",
        "3 DoorO.Collider.enabled = true", "4 DoorO.Collider.enabled = false", "4 Door.AudioSource.PlayOneShot(closeSoundElis, 1)",
        "4 Door.Animation.Play(DoorCloseElis)", "5 Elis1.SetActive(false)", "5 Elis2.SetActive(true)", "25 DoorO.Collider.enabled = true")]
    [InlineData("FinalLevelSC", "0 Friz.SetActive(true)", "0.5 PlayerCamera1.Camera.enabled = false", "0.5 Pause.SetActive(false)", "0.5 CameraNG.SetActive(false)", "0.5 CameraKlip.SetActive(true)", "0.5 Sound.AudioSource.Play(touchSound)",
        "13.5 screen fades to black", "14.5 ElisStolb.SetActive(false)", "14.5 Pause.SetActive(true)", "14.5 CameraNG.SetActive(true)",
        "14.5 PlayerCamera1.Camera.enabled = true", "14.5 CameraKlip.SetActive(false)",
        "15.5 screen fades to clear", "15.5 AIPachka.SetActive(true)", "15.5 AntiFriz.SetActive(true)", "15.5 AI.SetActive(true)")]
    [InlineData("Instante", "0 Instantiate(woron)", "0 woron(Clone).position = (2.00, 0.00, 0.00)", "0.5 Alise.SetActive(false)")]
    [InlineData("IntroLevel5", "0 Friz.SetActive(true)", "0 Camera1.Camera.enabled = false", "0 Camera2.Camera.enabled = false",
        "0 CameraON.SetActive(true)", "0 Elis.SetActive(true)", "3.5 screen fades to black", "4 NextLevel.SetActive(true)")]
    [InlineData("LevelWin", "0 AI.SetActive(false)", "0 screen fades to black", "2 Destroy(Player)", "2 Destroy(PlayerNGUI)",
        "2 Application.LoadLevel(Load2)")]
    [InlineData("MMAnim", "0 Maniken.Animation.Play(ManikenAnim)")]
    [InlineData("PicapLevel5 1 Picap", "0 Pauki.SetActive(true)", "0 Cnopka.SetActive(true)", "0 Horror.SetActive(true)",
        "0 DoorOpen.SetActive(false)", "0 CameraOBJ.SetActive(false)")]
    [InlineData("PrefLevel", "0 PlayerPrefs.SetInt(Level, 2)", "0 PlayerPrefs.SetInt(ZapR1, 0)", "0 PlayerPrefs.SetInt(ZapR2, 0)")]
    [InlineData("QestTrup 3 Picap", "0 Sound.AudioSource.PlayOneShot(touchSound, 1)", "0 Destroy(PicapSwich)", "0 Key.SetActive(true)",
        "0 ZapisRU.SetActive(true)", "0 TrigerOBJ.SetActive(true)", "0 DoorClosr.SetActive(false)",
        "2 Zametka.SetActive(true)")]
    [InlineData("SL", "0 ElisRender.SetActive(false)", "0 SL faces playerTarget (1.00, 0.00, 0.00)", "0 ElisRender.SetActive(true)",
        "0 Freez.SetActive(true)", "0 Camera1.Camera.enabled = false", "0 HorrorCamera.SetActive(true)",
        "0 PlayerCamera.NoiseAndScratches.grainIntensityMin = 0.5", "0 audioEnter.AudioSource.PlayOneShot(deadSound, 1)", "0 SL.position = (5.00, 0.00, 0.00)", "0 SL faces playerTarget (-1.00, 0.00, 0.00)",
        "4 screen fades to black", "6 ElisRender1.SetActive(false)", "6 Save.SetActive(true)", "6 UnFreez.SetActive(true)",
        "7 Destroy(Player)", "7 Destroy(NGUI)", "7 Application.LoadLevel(Load5)")]
    [InlineData("ScrimerAnim", "0 RUT.Animation.Play(RUTAnim)", "0 Monstr.Animation.Play(MonstrAnim)", "0 AudioS.AudioSource.Play(none)")]
    [InlineData("StarLevel", "18 screen fades to black", "19 Max.SetActive(false)", "19 CamIntro.SetActive(false)", "19 Player.SetActive(true)",
        "19 NGUI.SetActive(true)", "20 screen fades to clear")]
    [InlineData("StartCameraIntro", "0 Freez.SetActive(true)", "0 screen fades to black", "0.5 PlayerCamera1.Camera.enabled = false",
        "0.5 CamIntro.SetActive(true)", "0.5 Pause.SetActive(false)", "0.5 Max.SetActive(true)",
        "1 screen fades to clear", "13 screen fades to black", "14 CamIntro.SetActive(false)", "14 Pause.SetActive(true)",
        "14 PlayerCamera1.Camera.enabled = true", "14 screen fades to clear", "14 UnFreez.SetActive(true)")]
    [InlineData("Statuya 1 Picap", "0 pl.SetActive(true)", "0 DoorClose.SetActive(false)", "0 thiObject.SetActive(false)")]
    [InlineData("StekloB", "0 Okno1.SetActive(true)", "2.5 Okno6.SetActive(true)", "3.5 Okno7.SetActive(true)", "6 Okno11.SetActive(true)",
        "6.5 Okno12.SetActive(true)", "6.5 Destroy(StekloB)")]
    [InlineData("Test", "0 Camera1.SetActive(true)", "5 Camera1.SetActive(false)", "5 Camera2.SetActive(true)", "8 Camera2.SetActive(false)",
        "8 Camera3.SetActive(true)")]
    [InlineData("VorotaOpen 1 TouchPl", "0 TouchOBJ.SetActive(false)", "0 Vorota.Animation.Play(VorAnim)",
        "0 Sound.AudioSource.PlayOneShot(SaundOpen, 0.6)")]
    [InlineData("Zapiska5 1 Picap", "0 Sound.AudioSource.PlayOneShot(touchSound, 1)", "0 RasZPRU.SetActive(true)", "0 RasZPENG.SetActive(true)",
        "0 PlayerPrefs.SetInt(ZapR5, 1)", "0 ZP.SetActive(false)")]
    [InlineData("Zapiska6 1 Picap", "0 RasZPRU.SetActive(true)", "0 RasZPENG.SetActive(true)", "0 PlayerPrefs.SetInt(ZapR6, 1)",
        "0 ZP.SetActive(false)")]
    [InlineData("es", "2 Destroy(Player)", "2 Destroy(PlayerNGUI)", "2 Application.LoadLevel(Load6)")]
    public void JobShowsItsTimeline(string commandLine, params string[] expected)
    {
        // Main returns 0 only when the script name matched and every message names a public
        // parameterless method, and it leaves the finished run's entries in Engine.Log for the
        // checks below.
        Assert.Equal(0, Program.Main(commandLine.Split(' ')));
        // Each expected line only has to appear somewhere in the log, so order and extra entries
        // are not checked.
        foreach (var line in expected)
        {
            // "3.5 screen fades to clear" splits into time 3.5 and text "screen fades to clear";
            // the text keeps any spaces after the first one.
            var time = float.Parse(line.Split(' ')[0]);
            // The 0.02 s tolerance is just over one frame of 1/64 s (0.015625 s), so an entry a
            // frame late still matches.
            var text = line.Substring(line.IndexOf(' ') + 1);
            // The screen shows a fade one frame after a script sets it.
            Assert.True(Engine.Log.Any(entry => entry.Text == text && Math.Abs(entry.Time - time) < 0.02f),
                $"no '{text}' at {time} s in:\n{string.Join("\n", Engine.Log)}");
        }
    }

    [Fact]
    public void EmptyScriptsRunAndUnknownOnesGetTheUsage()
    {
        // A run that writes nothing still returns 0.
        Assert.Equal(0, Program.Main(new[] { "CestCamera" }));
        Assert.Equal(0, Program.Main(new[] { "DoorLevel5" }));
        // Build clears the log after its own setup entries, so an empty log means this run's
        // frames and messages wrote nothing.
        Assert.Empty(Engine.Log);
        // No script has this name, so Main finds none and prints the usage.
        Assert.Equal(2, Program.Main(new[] { "Nothing" }));
        // "Open" does not parse as a number, so it is read as a message; the 2 means DoorClose has
        // no public parameterless Open.
        Assert.Equal(2, Program.Main(new[] { "DoorClose", "Open" }));
        // With no arguments, the args.Length guard leaves the script null.
        Assert.Equal(2, Program.Main(new string[0]));
    }

    [Fact]
    public void FadeMovesWithinZeroAndOne()
    {
        // Runs for the default 25 s.
        Program.Main(new[] { "UpdateGame" });
        var fading = Engine.Log.First();
        // The first entry is the fade starting toward black, at about 1 s.
        Assert.Equal(("screen fades to black", 1f), (fading.Text, MathF.Round(fading.Time, 1)));
        // Fade on an entry is the alpha drawn by the previous OnGUI, so the level load is logged
        // with the screen half dark.
        Assert.Equal(0.5f, Engine.Log.Single(entry => entry.Text == "Application.LoadLevel(Up)").Fade, 0.01f);
        // Clamp01 holds alpha at 1, so the drawn value stops changing and Draw logs the stop at
        // full black.
        Assert.Equal(1, Engine.Log.Single(entry => entry.Text == "screen fade stops").Fade);

        // Build sets the static fadeDir and fadeSpeed back to 0, so this run starts clear however
        // UpdateGame left them.
        Program.Main(new[] { "AttackElis" });
        var stop = Engine.Log.Single(entry => entry.Text == "screen fade stops");
        // Here the fade stops at the clear end, held there by the clamp at 0.
        Assert.Equal(0, stop.Fade);
        Assert.Equal(5, stop.Time, 0.02f);
    }

    [Fact]
    public void LightFlickersWithinItsRanges()
    {
        // Build clears the log and Start only runs on Run's first frame, so fields set next are in
        // place before the script first runs.
        var flicker = (LightFlicker)Program.Build(typeof(LightFlicker));
        flicker.minLightIntensity = 0.2f;
        flicker.maxLightIntensity = 0.4f;
        // No messages: the flicker has to come from the script's own frames.
        Program.Run(flicker, 5, new (string, float)[0]);
        // MakeObject turns each Light off, and SetEnabled logs only real changes, so the switches
        // are the light's on and off changes in turn.
        var switches = Engine.Log.Where(entry => entry.Text.StartsWith("LightFlicker.Light.enabled")).ToList();
        Assert.True(switches.Count > 50);
        for (var i = 0; i < switches.Count; i++)
        {
            // The first logged change has to turn the light on, because it starts off.
            Assert.EndsWith(i % 2 == 0 ? "true" : "false", switches[i].Text);
            // A gap of up to 0.1 s may stretch by one 1/64 s frame, since changes only happen on
            // frames.
            if (i > 0)
                Assert.InRange(switches[i].Time - switches[i - 1].Time, 0.01f, 0.1f + Time.deltaTime);
        }
        // Intensity is logged with two decimals, so the last word parses back to a value checked
        // against 0.2..0.4.
        Assert.All(Engine.Log.Where(entry => entry.Text.StartsWith("LightFlicker.Light.intensity")),
            entry => Assert.InRange(float.Parse(entry.Text.Split(' ').Last()), 0.2f, 0.4f));
    }

    [Fact]
    public void DoorRepeatsItsDirectionDuringTheClipAndTogglesAfter()
    {
        var door = (DoorOpLevel)Program.Build(typeof(DoorOpLevel));
        // Two opendoor messages half a second apart both fall inside the 1 s clip that Build gives
        // every AnimationClip field.
        Program.Run(door, 0.5f, new[] { ("opendoor", 0f), ("opendoor", 0.5f) });
        Assert.True(door.dclosed);
        // Both messages play DoorOpen, so the direction is repeated rather than flipped.
        Assert.Equal(2, Engine.Log.Count(entry => entry.Text == "Door.Animation.Play(DoorOpen)"));
        Assert.Contains(Engine.Log, entry => entry.Text == "DoorO.Collider.enabled = false");
        // The clock carries on from just past 0.5 s, and the message is sent on the frame whose
        // time reaches 2.
        Program.Run(door, 2, new[] { ("opendoor", 2f) });
        Assert.False(door.dclosed);
        // Exact equality holds because 2 s is 128 steps of 1/64 s, which float adds without
        // rounding.
        Assert.Contains(Engine.Log, entry => entry.Text == "Door.AudioSource.PlayOneShot(closeSound, 1)" && entry.Time == 2);
        // With no message, the door is expected to be closed again by 3 s.
        Program.Run(door, 3, new (string, float)[0]);
        Assert.True(door.dclosed);
    }

    [Fact]
    public void ScareWaitsForThePlayerWithinFiveAndFiresOnce()
    {
        // Build places SL's own object at x 1, so a player at x 7 is 6 away and one at x 4 is 3
        // away.
        var scare = (SL)Program.Build(typeof(SL));
        scare.player.position = new Vector3(7, 0, 0);
        // The first second runs with the player far off, and nothing may fire.
        Program.Run(scare, 1, new (string, float)[0]);
        Assert.DoesNotContain(Engine.Log, entry => entry.Text.Contains("ElisRender.SetActive(true)") || entry.Text.Contains("Noise"));
        scare.player.position = new Vector3(4, 0, 0);
        Program.Run(scare, 9, new (string, float)[0]);
        // Running on to 9 s still yields one freeze and one level load.
        Assert.Equal(1, Engine.Log.Count(entry => entry.Text == "Freez.SetActive(true)"));
        Assert.Equal(1, Engine.Log.Count(entry => entry.Text == "Application.LoadLevel(Load5)"));
        // The approach came one second later than in the theory's run, where Destroy(Player) is
        // logged at 7 s, so this happens at 8 s.
        Assert.Equal(8, Engine.Log.Single(entry => entry.Text == "Destroy(Player)").Time, 0.02f);
    }

    [Fact]
    public void CoroutinesStopWhenTheirObjectIsTurnedOffOrDestroyed()
    {
        var pickup = (QestTrup)Program.Build(typeof(QestTrup));
        // The pickup at 0 s starts whatever the script schedules; the theory's run logs Zametka at
        // 2 s.
        Program.Run(pickup, 1, new[] { ("Picap", 0f) });
        // SetActive(false) calls Engine.Stop, which drops this object's coroutines, and Live then
        // skips its Update and OnGUI.
        pickup.gameObject.SetActive(false);
        Program.Run(pickup, 3, new (string, float)[0]);
        Assert.DoesNotContain(Engine.Log, entry => entry.Text == "Zametka.SetActive(true)");

        // A second Build resets the engine, so nothing from the pickup scene carries over.
        var cameras = (Test)Program.Build(typeof(Test));
        Program.Run(cameras, 1, new (string, float)[0]);
        // Destroy takes the object out of the scene and stops its coroutines; Run still advances
        // the clock afterwards.
        UnityEngine.Object.Destroy(cameras.gameObject);
        Program.Run(cameras, 9, new (string, float)[0]);
        // The theory's run logs Camera2 turning on at 5 s; after the destroy it must never appear.
        Assert.DoesNotContain(Engine.Log, entry => entry.Text == "Camera2.SetActive(true)");
    }
}
