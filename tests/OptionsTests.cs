using UnityEngine;
using Xunit;

public class OptionsTests : Screen
{
    [Fact]
    public void LayoutStepsAndIsKeptOrPutBack()
    {
        OptionList.keyboardConfig = 2;
        Open("SelectOptions");
        Engine.Frame(KeyCode.RightArrow);
        Sees("option: sprite fullkeyboard", "option: sprite eachSide");
        Frames(3, KeyCode.Escape);
        Frames(25);
        Assert.Equal(2, OptionList.keyboardConfig);
        Sees("donde: plays no");
        SeesNo("donde: plays no");
        Sees("scene MainScreen");

        Open("SelectOptions");
        Engine.Frame(KeyCode.LeftArrow);
        Engine.Frame(KeyCode.Return);
        Frames(25);
        Assert.Equal(1, OptionList.keyboardConfig);
        Sees("option: sprite FvsJ", "donde: plays yes", "scene MainScreen");
    }
}
