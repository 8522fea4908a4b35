/*
 * Runs scripted sessions of the son's mode, in which the mother warns and throws a slipper in a
 * cycle and the son changes lane with the Izquierda, Centro and Derecha buttons. Scripts start
 * from ToSonMode and add wait, click, key, keyup and look commands. Each test then checks event
 * times with When, logged positions with Seen, and end state with At and Find. The win test and
 * the end-button test share the Survive script.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class SonModeTests
{
    // Dodges each throw of the first 30 s just after it leaves her hand.
    const string Survive = ToSonMode + "wait 5.55\nclick Izquierda\nwait 5.5\nclick Centro\nwait 5.5\nclick Izquierda\nwait 5.5\nclick Centro\nwait 5.5\nclick Izquierda\nwait 5.5\n";

    [Fact]
    public void LaneButtonsMoveTheSon()
    {
        // Each look logs one hijo position, and the three lanes differ only in x: 5.61, 2.25 and
        // 4.12.
        var seen = Seen(Play(ToSonMode + "click Izquierda\nwait 1\nlook\nclick Derecha\nwait 1\nlook\nclick Centro\nwait 1\nlook\n"), "hijo");
        Assert.Equal(new[] { "hijo at (5.61, 0.00, 6.58)", "hijo at (2.25, 0.00, 6.58)", "hijo at (4.12, 0.00, 6.58)" }, seen);
    }

    [Fact]
    public void MotherWarnsThenThrowsInACycle()
    {
        var output = Play(ToSonMode + "wait 5.55\nclick Derecha\nwait 0.1\n");
        // The warning shows about a second before the throw, which lands between 5.5 and 5.65 s.
        Assert.InRange(When(output, "avisador shown"), 4.5, 4.65);
        var thrown = When(output, "gfa plays Tirar");
        Assert.InRange(thrown, 5.5, 5.65);
        foreach (var line in new[] { "gfa sounds Sonido", "Chancla(Clone) spawned at (4.03, 0.74, -5.00)", "avisador hidden" })
            Assert.Equal(thrown, When(output, line, 1));
        var slipper = Find("Chancla(Clone)");
        // The velocity is three times the vector from the spawn point (4.03, 0.74, -5) to the
        // centre lane (4.12, 0, 6.58), which is (0.27, -2.22, 34.74).
        Assert.True(slipper.GetComponent<Rigidbody>().velocity == (new Vector3(4.12f, 0, 6.58f) - new Vector3(4.03f, 0.74f, -5)) * 3);
        // The slipper is given a spin rather than left at identity rotation.
        Assert.False(slipper.transform.rotation.Equals(Quaternion.identity));

        output = Play(ToSonMode + "wait 12\n");
        // The cycle repeats with a warning near 10 s and the next throw near 11 s.
        Assert.InRange(When(output, "avisador shown", thrown), 10, 10.15);
        Assert.InRange(When(output, "Chancla(Clone) spawned at (4.03, 0.74, -5.00)", thrown + 1), 11, 11.15);
    }

    [Fact]
    public void SlipperHitsTheSonWhoStaysPutOnly()
    {
        var output = Play(ToSonMode + "wait 6\n");
        var hit = When(output, "hijo plays DanoHijo");
        // A son left in the centre is hit by the first slipper between 5.6 and 6 s.
        Assert.InRange(hit, 5.6, 6);
        foreach (var line in new[] { "hijo sounds OuchSound", "hijo sounds ChanclaSound", "Chancla(Clone) destroyed", "gfa plays gfa_Feliz", "gfa sounds gfa_riendo" })
            Assert.Equal(hit, When(output, line));
        // The hit counter may update up to 0.05 s after the hit animation.
        Assert.InRange(When(output, "Hits reads \"Hits: 1\""), hit, hit + 0.05);

        output = Play(ToSonMode + "wait 5.55\nclick Izquierda\nwait 1\n");
        // Moving to Izquierda at 5.55 s means no hit is counted.
        Assert.Equal(-1, When(output, "Hits reads \"Hits: 1\""));
    }

    [Fact]
    public void ThirdHitLosesTheRound()
    {
        // With the son moved to Izquierda at the start, the third hit must come between 16 and
        // 17.5 s.
        var output = Play(ToSonMode + "click Izquierda\nwait 25\n");
        var lost = When(output, "Hits reads \"Hits: 3\"");
        Assert.InRange(lost, 16, 17.5);
        foreach (var line in new[] { "Centro hidden", "Izquierda hidden", "Derecha hidden" })
            Assert.Equal(lost, When(output, line));
        Assert.True(At("gfa") == new Vector3(4.03f, 0.74f, 4.61f));
        // A separate run shows the son back at x 4.12 by 17.5 s, although he had moved to
        // Izquierda.
        Assert.Equal("hijo at (4.12", Seen(Play(ToSonMode + "click Izquierda\nwait 17.5\nlook\n"), "hijo")[0].Substring(0, 13));
        var stopped = When(output, "gfa plays gfaperdio");
        Assert.True(stopped > lost);
        // After gfaperdio plays, no more slippers spawn from the mother's hand.
        Assert.DoesNotContain(Events(output), e => e.line.Contains("spawned at (4.03") && e.time > stopped);
        var shown = When(output, "Imagen_perder shown");
        Assert.Equal(lost + 1.5, shown, 1);
        foreach (var line in new[] { "TryAgain shown", "BackMenu shown", "GameBrain sounds GameOverSound", "PauseButton hidden" })
            Assert.Equal(shown, When(output, line));
    }

    [Fact]
    public void SurvivingThirtySecondsWins()
    {
        // Survive lasts 33.05 s, so the extra 3 s and the Centro click fall after the win at 30 s.
        var output = Play(Survive + "wait 3\nclick Centro\n");
        var won = When(output, "letrero_congrats shown");
        Assert.Equal(30, won, 0);
        Assert.Equal(-1, When(output, "Hits reads \"Hits: 1\""));
        foreach (var line in new[] { "TryAgain shown", "BackMenu shown", "Centro hidden", "Izquierda hidden", "Derecha hidden", "gfa plays gfaperdio" })
            Assert.Equal(won, When(output, line, 1));
        Assert.DoesNotContain(Events(output), e => e.line.StartsWith("Chancla(Clone) spawned") && e.time > won);
        // The late Centro click fails because the lane buttons were hidden at the win.
        Assert.Contains("error: no button Centro is shown", output);
        Assert.True(At("hijo") == new Vector3(2.25f, 0, 83.8f));
    }

    [Fact]
    public void PauseFreezesTheRoundAndTheEndButtonsWork()
    {
        var output = Play(ToSonMode + "wait 1\nclick Izquierda\nclick PauseButton\nwait 10\nlook\nclick PlayButton\nwait 1\nlook\n");
        Assert.True(When(output, "PlayButton shown") > 1);
        Assert.True(When(output, "PauseImage shown") > 1);
        Assert.Equal(-1, When(output, "avisador shown"));
        var events = Events(output).Select(e => e.line).ToList();
        // The countdown resumes only after PlayButton is hidden, so Time: 28 is logged later.
        Assert.True(events.IndexOf("Contador reads \"Time: 28\"") > events.IndexOf("PlayButton hidden"));
        // The Izquierda click made before pausing shows only after resuming, moving x from 4.12 to
        // 5.61.
        Assert.Equal(new[] { "hijo at (4.12, 0.00, 6.58)", "hijo at (5.61, 0.00, 6.58)" }, Seen(output, "hijo"));

        output = Play(Survive + "click PauseButton\nclick TryAgain\nwait 20\nclick BackMenu\n");
        var again = When(output, "scene Modo_Hijo loaded", 1);
        Assert.True(again > 19);
        // Reloading Modo_Hijo also plays the Chancla sound at the same moment.
        Assert.Equal(again, When(output, "GameBrain sounds Chancla"));
        var menu = When(output, "scene Menu loaded", 1);
        Assert.True(menu > again + 19);
        // LoadingButton shows exactly when Menu loads.
        Assert.Equal(menu, When(output, "LoadingButton shown", again + 1));
    }

    [Fact]
    public void FramesSpawnTheCameraBobsAndWalksWithOneKey()
    {
        var output = Play(ToSonMode + "key w\nwait 2\nkey a\nwait 0.5\n");
        // Exactly two frames spawn in the first 2.1 s, one at (8, 1.5, 12) between 1.5 and 1.65 s.
        Assert.Equal(2, Events(output).Count(e => e.line.StartsWith("Cuadro(Clone) spawned") && e.time < 2.1));
        Assert.InRange(When(output, "Cuadro(Clone) spawned at (8.00, 1.50, 12.00)"), 1.5, 1.65);
        Assert.True(When(output, "Camara plays Bob_Heading") >= 0);
        Assert.True(When(output, "Camara plays mover_camara") > 0);
        var walk = Find("Camara").GetComponent<mover_camara>();
        // While w is held, only the w flag stays true, so pressing a has no effect.
        Assert.True(walk.se_puede_pulsar_w && !walk.se_puede_pulsar_a && !walk.se_puede_pulsar_s && !walk.se_puede_pulsar_d);

        Play(ToSonMode + "key w\nwait 0.5\nkeyup w\nwait 0.1\n");
        walk = Find("Camara").GetComponent<mover_camara>();
        // Releasing w re-enables a, s and d and resets the timer to 0.
        Assert.True(walk.se_puede_pulsar_a && walk.se_puede_pulsar_s && walk.se_puede_pulsar_d && walk.timer == 0);
    }
}
