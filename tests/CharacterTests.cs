using UnityEngine;
using Xunit;

public class CharacterTests : Screen
{
    [Fact]
    public void PlayersPickFightersAndGoToTheFight()
    {
        CharacterSelect.Player1 = "NIVAL";
        CharacterSelect.Player2 = "OI-LUK";
        Open("SelectCharacter");
        Sees("narrator: plays selectvoice", "player1: sprite NIVAL_fc", "player2: sprite OI-LUK_fc");
        Engine.Frame(KeyCode.S, KeyCode.DownArrow);
        Engine.Frame();
        Sees("player1: sprite OI-LUK_fc", "player1name: sprite OI-LUK", "player2: sprite QAPAQ_fc", "player2name: sprite QAPAQ");
        Engine.Frame(KeyCode.W);
        Engine.Frame();
        Engine.Frame(KeyCode.W);
        Assert.Equal("QAPAQ", CharacterSelect.Player1);
        Frames(3, KeyCode.Return);
        Frames(25);
        Sees("donde: plays yes");
        SeesNo("donde: plays yes");
        Sees("scene Testing");
    }

    [Fact]
    public void ListWrapsAtBothEndsAndKnowsNoStranger()
    {
        Assert.Equal("OI-LUK", CharacterList.GetNextCharacter("NIVAL").Name);
        Assert.Equal("NIVAL", CharacterList.GetNextCharacter("QAPAQ").Name);
        Assert.Equal("OI-LUK", CharacterList.GetPreviousCharacter("QAPAQ").Name);
        Assert.Equal("QAPAQ", CharacterList.GetPreviousCharacter("NIVAL").Name);
        var stranger = CharacterList.GetCharacter(CharacterList.GetCharacterID("NOBODY"));
        Assert.Equal(0, stranger.ID);
        Assert.Null(stranger.Face);
        Assert.Null(stranger.Standing);
        Assert.Null(stranger.VoiceRun);
    }
}
