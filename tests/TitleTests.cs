using UnityEngine;
using Xunit;

public class TitleTests : Screen
{
    [Fact]
    public void MenuStepsWrapsAndLeaves()
    {
        MenuSelector.selectedMenu = 0;
        Open("MainScreen");
        Assert.Contains(GameObject.Find("character").GetComponent<SpriteRenderer>().sprite.name, new[] { "NIVAL_fc", "OI-LUK_fc", "QAPAQ_fc" });
        Sees("narrator: plays title", "selected Versus");
        Engine.Frame(KeyCode.RightArrow);
        Sees("selected Options");
        Engine.Frame(KeyCode.Return);
        Sees("donde: plays yes");
        Frames(22);
        SeesNo("scene SelectOptions");
        Engine.Frame();
        Sees("scene SelectOptions");

        MenuSelector.selectedMenu = 0;
        Open("MainScreen");
        Engine.Frame(KeyCode.LeftArrow);
        Sees("selected Versus", "selected Exit");
        Engine.Frame(KeyCode.Escape);
        Sees("quit");
    }
}
