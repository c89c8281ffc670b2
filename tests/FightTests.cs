using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : Screen
{
    [Fact]
    public void DashingPushesTheRivalOffAndWins()
    {
        OptionList.keyboardConfig = 1;
        CharacterSelect.Player1 = "NIVAL";
        CharacterSelect.Player2 = "OI-LUK";
        SelectStage.selectedStage = 2;
        Stage.isRand = false;
        Open("Testing");
        var rival = GameObject.Find("player2").transform;
        Sees("stage: sprite egipcio", "jugador1Tecla: text PRESS F", "jugador2Tecla: text PRESS J");
        for (int i = 0; i < 200; i++)
        {
            Engine.Frame(KeyCode.F);
            Engine.Frame();
        }
        Assert.True(rival.position.x >= 11.5f);
        Frames(150);
        Sees("player1: sprite NIVAL_rn", "Victoria: text NIVAL WINS!", "Victoria: plays NIVAL", "Finalizada: text Press Esc to Exit");
        Engine.Frame(KeyCode.Escape);
        Sees("scene SelectCharacter");
    }

    [Fact]
    public void KeysFollowTheLayoutDifferAndChangeAtTheLimit()
    {
        const string left = "QWERTASDZXCFV", right = "GBYHNUJMIKOLP", all = left + right;
        var sides = new[] { (left, right), ("F", "J"), (all, all) };
        for (int layout = 0; layout < 3; layout++)
        {
            OptionList.keyboardConfig = layout;
            for (int round = 0; round < 30; round++)
            {
                TeclasQTE.valorCase = TeclasQTE.limite - 1;
                KeyCode one = TeclasQTE.TeclaJugador1(), two = TeclasQTE.TeclaJugador2();
                Assert.Contains(one.ToString(), sides[layout].Item1);
                Assert.Contains(two.ToString(), sides[layout].Item2);
                Assert.NotEqual(one, two);
                Assert.Equal(one, TeclasQTE.TeclaJugador1());
                TeclasQTE.valorCase = TeclasQTE.limite;
                var next = new[] { TeclasQTE.TeclaJugador1(), TeclasQTE.TeclaJugador2() };
                if (layout != 1)
                    Assert.Empty(next.Intersect(new[] { one, two }));
            }
        }
    }
}
