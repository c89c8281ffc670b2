using UnityEngine;
using Xunit;

public class StageTests : Screen
{
    [Fact]
    public void StageWrapsAndReturnChoosesIt()
    {
        SelectStage.selectedStage = 0;
        Stage.isRand = true;
        Open("SelectStage");
        Engine.Frame(KeyCode.LeftArrow);
        Sees("selected Rand", "selected Egip");
        Engine.Frame(KeyCode.RightArrow);
        Engine.Frame();
        Engine.Frame(KeyCode.RightArrow);
        Sees("selected Rand", "selected Maya");
        Engine.Frame(KeyCode.Return);
        Frames(25);
        Assert.Equal(1, SelectStage.selectedStage);
        Assert.False(Stage.isRand);
        Sees("scene SelectCharacter");
    }
}
