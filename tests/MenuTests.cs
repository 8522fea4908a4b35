/*
 * Plays the game through Game.Play with typed commands and checks the menu flow by the times of
 * its event lines. It covers the main menu's Play and Exit, the mode menu's two instructions
 * scenes and its back button, each instructions scene loading its mode or going back, and the
 * refusal of hidden or unknown buttons.
 */
using Xunit;
using static Game;

public class MenuTests
{
    [Fact]
    public void PlaySoundsAndLoadsModesAndExitQuits()
    {
        var output = Play("click Play\n");
        Assert.True(When(output, "Menu sounds Chancla") >= 0);
        Assert.True(When(output, "scene Modos loaded") > 0);

        // Quitting stops the input loop, so the look is never run and the quit line is the last
        // output.
        output = Play("click Exit\nlook\n");
        Assert.EndsWith("the game quits", output.Trim());
    }

    [Fact]
    public void ModeMenuOpensEachInstructionsAndGoesBack()
    {
        Assert.True(When(Play("click Play\nclick MomMode\n"), "scene InstructionsMomMode loaded") > 0);
        Assert.True(When(Play("click Play\nclick SonMode\n"), "scene InstructionsSonMode loaded") > 0);

        var output = Play("click Play\nclick BackButton\n");
        var back = When(output, "BackButton hidden");
        Assert.True(back > 0);
        // The hiding, the sound and the scene load all happen in the click's one frame, so they
        // share one time.
        Assert.Equal(back, When(output, "Modos sounds Chancla"));
        // The search starts from back because Menu was first loaded at time 0.
        Assert.Equal(back, When(output, "scene Menu loaded", back));
    }

    [Theory]
    [InlineData("MomMode", "Modo_gfa")]
    [InlineData("SonMode", "Modo_Hijo")]
    public void InstructionsLoadTheirModeOrGoBack(string mode, string scene)
    {
        var output = Play("click Play\nclick " + mode + "\nclick LoadButton\n");
        Assert.True(When(output, "LoadButton hidden") > 0);
        Assert.True(When(output, "Instructions sounds Chancla") > 0);
        Assert.True(When(output, "scene " + scene + " loaded") > 0);

        output = Play("click Play\nclick " + mode + "\nclick Back\n");
        // Lines before 0.03 s are ignored, so a Modos load in the first click's frame (1/60 s,
        // logged as 0.02) does not count.
        Assert.True(When(output, "scene Modos loaded", 0.03) > 0);
    }

    [Fact]
    public void HiddenOrUnknownButtonIsRefused()
    {
        var output = Play(ToMomMode + "click PlayButton\nclick Nothing\nlook\n");
        Assert.Contains("error: no button PlayButton is shown", output);
        Assert.Contains("error: no button Nothing is shown", output);
        Assert.Equal(-1, When(output, "PlayButton shown"));
        Assert.Equal(-1, When(output, "PauseImage shown"));
    }
}
