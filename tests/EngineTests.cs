using UnityEngine;
using Xunit;
using static Game;

public class EngineTests
{
    // ChildDodger on the running stand-in: a private handler reached by SendMessage, then Update
    // each frame eases him into the lane and Lerp's clamp lands him on it.
    [Fact]
    public void ChildDodgerReachesTheRightLaneOverFrames()
    {
        Engine.Scenes["Lane"] = () =>
        {
            var son = new GameObject("son");
            son.transform.position = new Vector3(-20.71f, 7.143f, -85.06f);
            son.AddComponent<Animator>();
            son.AddComponent<ChildDodger>();
        };
        Play("");
        Engine.Begin("Lane");
        Find("son").SendMessage("Mover_Derecha");
        for (int i = 0; i < 6; i++)
            Engine.Frame(1 / 60f);
        Assert.InRange(At("son").x, -20.5f, -18.81f);
        Assert.Equal("Hijo_Esquivando_Derecha", Find("son").GetComponent<Animator>().state);
        for (int i = 0; i < 24; i++)
            Engine.Frame(1 / 60f);
        Assert.True(At("son") == new Vector3(-18.8f, 7.143f, -85.06f));
    }
}
