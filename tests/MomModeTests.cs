/*
 * Runs scripted play sessions of the mother's mode and checks the recorded event log and the final
 * object state. Each test builds a script by adding wait, mouse, fire, click and look commands to
 * ToMomMode and runs it with Play. It then reads event times with When, event lists with Events,
 * and positions with At or Find. Some tests call Play twice, and the asserts after each call read
 * At and Find, so they depend on the state the latest Play left behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MomModeTests
{
    [Fact]
    public void ThrowFliesAlongThePointerAndTheSonDodgesAway()
    {
        // Two fire commands come 0.1 s apart, and the single DisparoSonido assert below means only
        // one throw comes of them.
        var output = Play(ToMomMode + "wait 2\nmouse 300 300\nfire\nwait 0.1\nfire\nwait 1\n");
        var thrown = When(output, "Chancla(Clone) spawned at (-18.80, 7.50, -99.00)");
        Assert.True(thrown > 1.5);
        Assert.Equal(thrown, When(output, "Brazogfa plays TirarChPlayer"));
        Assert.Equal(thrown, When(output, "Brazogfa sounds DisparoSonido"));
        Assert.Equal(thrown, When(output, "Hijo plays Hijo_Esquivando_Derecha"));
        Assert.Single(Events(output), e => e.line == "Brazogfa sounds DisparoSonido");
        // With the pointer at x 300 the son plays the Derecha dodge and ends at x -18.8, the same
        // x the sandal spawns at.
        Assert.Equal(-18.8f, At("Hijo").x);
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // The velocity must be the camera ray through the pointer scaled by 25; Vector3 == in
        // Unity compares approximately, so float noise still passes.
        Assert.True(Find("Chancla(Clone)").GetComponent<Rigidbody>().velocity == ray.direction * 25);

        output = Play(ToMomMode + "wait 2\nmouse 700 300\nfire\nwait 4\n");
        thrown = When(output, "Hijo plays Hijo_Esquivando");
        Assert.Equal(-23.14f, At("Hijo").x);
        // The sandal must be destroyed 3 s after the dodge, to two decimal places.
        Assert.Equal(thrown + 3, When(output, "Chancla(Clone) destroyed"), 2);
    }

    [Fact]
    public void ThrowAtTheCentreMovesTheSonOtherThanLastTime()
    {
        // Each of the five rounds takes 2.2 s and logs one Hijo position, so five entries are
        // expected.
        var lanes = Seen(Play(ToMomMode + string.Concat(Enumerable.Repeat("wait 1.6\nfire\nwait 0.6\nlook\n", 5))), "Hijo");
        Assert.Equal(5, lanes.Count);
        // The first look must differ from this position, and each later look must differ from the
        // one before.
        Assert.NotEqual("Hijo at (-20.71, 7.14, -85.06)", lanes[0]);
        for (int i = 1; i < lanes.Count; i++)
            Assert.NotEqual(lanes[i - 1], lanes[i]);
    }

    [Fact]
    public void AimedThrowHitsAndTheCountdownRuns()
    {
        var output = Play(ToMomMode + "wait 2\nmouse 480 300\nfire\nwait 1.6\nmouse 520 300\nfire\nwait 1.6\n");
        // The throw aimed at x 480 scores, but the second throw, at x 520, must never make a
        // second hit.
        var hit = When(output, "Hits reads \"Hits: 1\"");
        Assert.True(hit > 2);
        Assert.Equal(-1, When(output, "Hits reads \"Hits: 2\""));
        foreach (var line in new[] { "Hijo plays Dano", "Hijo sounds HitSound", "Hijo sounds OuchSound", "Chancla(Clone) destroyed" })
            Assert.Equal(hit, When(output, line), 1);
        // Time: 30 is logged before Time: 29, and Time: 25 comes after 4 s, so the countdown takes
        // five steps over more than 4 s.
        Assert.True(When(output, "contador reads \"Time: 30\"") < When(output, "contador reads \"Time: 29\""));
        Assert.True(When(output, "contador reads \"Time: 25\"") > 4);
    }

    [Fact]
    public void FifthHitWinsTheRound()
    {
        // Five throws at the same point 1.6 s apart are followed by 12 s of waiting so the round
        // can finish.
        var output = Play(ToMomMode + "wait 2\nmouse 480 300\n" + string.Concat(Enumerable.Repeat("fire\nwait 1.6\n", 5)) + "wait 12\n");
        var won = When(output, "Hijo plays HijoLLorando");
        Assert.True(won > 8);
        Assert.Equal(won, When(output, "Brazogfa stops animating"));
        Assert.Equal(won, When(output, "CamaraAnimacion stops animating"));
        Assert.Equal(-20.71f, At("Hijo").x);
        Assert.True(At("gfa") == new Vector3(-20.03f, 7.14f, -87.56f));
        Assert.DoesNotContain("Casa", output);
        var shown = When(output, "GFA_GANO shown");
        // The end screen appears 1.5 s after the win, to one decimal place, and the other end
        // lines must share that exact time.
        Assert.Equal(won + 1.5, shown, 1);
        foreach (var line in new[] { "TryAgain shown", "BackMenu shown", "GameBrain sounds WinSound", "PauseButton hidden" })
            Assert.Equal(shown, When(output, line, won));
    }

    [Fact]
    public void TimeOutLetsTheSonEscape()
    {
        var output = Play(ToMomMode + "wait 2\nmouse 480 300\nfire\nwait 38\n");
        var escaped = When(output, "SonEscaped shown");
        // Rounded to whole seconds, the son escapes at 30.
        Assert.Equal(30, escaped, 0);
        foreach (var line in new[] { "TryAgain shown", "BackMenu shown", "GameBrain sounds GameOverSound" })
            Assert.Equal(escaped, When(output, line, 1));
        Assert.Equal(-20.71f, At("Hijo").x);
        Assert.True(At("Hijo").z > -20);
        // No spawn of any kind may be logged after the escape.
        Assert.DoesNotContain(Events(output), e => e.line.Contains("spawned") && e.time > escaped);
    }

    [Fact]
    public void PauseFreezesTheRoundAndTheEndButtonsWork()
    {
        // The shared prefix pauses 0.05 s after the throw, while the sandal is still in flight.
        var paused = ToMomMode + "wait 2\nmouse 300 300\nfire\nwait 0.05\nclick PauseButton\n";
        Play(paused);
        var son = At("Hijo");
        var sandal = At("Chancla(Clone)");
        var output = Play(paused + "wait 5\nfire\nwait 1\n");
        // Five seconds and another fire later, neither the son nor the sandal has moved.
        Assert.True(At("Hijo") == son && At("Chancla(Clone)") == sandal);
        Assert.True(When(output, "PlayButton shown") > 2);
        Assert.True(When(output, "PauseImage shown") > 2);
        Assert.Equal(-1, When(output, "contador reads \"Time: 27\""));
        Assert.Single(Events(output), e => e.line.Contains("spawned"));

        // The script resumes, waits 30 s, pauses, and clicks TryAgain, which reloads Modo_gfa;
        // after another 31 s BackMenu loads Menu.
        output = Play(paused + "click PlayButton\nwait 30\nclick PauseButton\nclick TryAgain\nwait 31\nclick BackMenu\n");
        Assert.True(When(output, "PlayButton hidden", 2) > 2);
        var again = When(output, "scene Modo_gfa loaded", 30);
        Assert.True(again > 30);
        Assert.True(When(output, "LoadingButton shown") > again + 30);
        Assert.True(When(output, "scene Menu loaded", again) > again + 30);
    }

    [Fact]
    public void HousesPassAlongTheirRowsAndTheCrosshairFollowsThePointer()
    {
        var output = Play(ToMomMode + "wait 21\nmouse 600 400\nwait 0.1\n");
        var rows = Events(output).Where(e => e.line.Contains("(Clone) spawned")).Select(e => e.line).ToList();
        Assert.Equal(4, rows.Count);
        // Houses 1 to 4 must spawn on the row at x -30 and houses 5 to 8 on the row at x -11.
        Assert.All(rows, r => Assert.Matches(@"^Casa([1-4]\(Clone\) spawned at \(-30|[5-8]\(Clone\) spawned at \(-11)", r));
        Assert.Equal(9.5, When(output, rows[0]), 0);
        Assert.True(When(output, rows[0].Replace(" spawned at (-30.00, 7.00, -110.00)", " destroyed")) > 20);
        var house = Engine.Objects.First(o => o.tag == "ksa");
        // The bounds take a house leaving z -110 at 19.05 s at 6 units per second: at 21 s that
        // gives -110 + 6 × 1.95 = -98.3, with a range from -98.8 to -110 + 6 × 2.15 = -97.1.
        Assert.InRange(house.transform.position.z, -110 + 6 * (21 - 19.05) - 0.5, -110 + 6 * (21.2 - 19.05));
        // The house material must be one of Material1 to Material13.
        Assert.Matches("^Material([1-9]|1[0-3])$", house.GetComponent<Renderer>().sharedMaterial.name);
        Assert.True(At("Punteria") == new Vector3(600, 400, 0));

        // A sandal flies through the row's end and is only removed by its own timer.
        output = Play(ToMomMode + "wait 2\nmouse 569 296\nfire\nwait 2.5\nmouse 100 100\nwait 1\n");
        Assert.Equal(When(output, "Chancla(Clone) spawned at (-18.80, 7.50, -99.00)") + 3, When(output, "Chancla(Clone) destroyed"), 2);
        // After the pointer moves to (100, 100) the crosshair reads (200, 180), not the raw
        // pointer position.
        Assert.True(At("Punteria") == new Vector3(200, 180, 0));
    }
}
