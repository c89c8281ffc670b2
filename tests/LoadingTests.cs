using UnityEngine;
using Xunit;

public class LoadingTests : Screen
{
    [Fact]
    public void ShowsAFighterAndLetsTheFightIn()
    {
        CharacterSelect.Player1 = "NIVAL";
        CharacterSelect.Player2 = "OI-LUK";
        Engine.Load("Loading");
        var shown = GameObject.Find("loading").GetComponent<SpriteRenderer>();
        Engine.Frame();
        Assert.Contains(shown.sprite.name, new[] { "NIVAL_stnd", "OI-LUK_stnd" });
        Sees("0.9 ", "scene Testing");
    }
}
