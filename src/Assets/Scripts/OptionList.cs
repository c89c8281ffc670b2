using UnityEngine;

public class OptionList : MonoBehaviour
{
    public static int keyboardConfig; //0: each side, 1: one full per player, 2: all in one

    /// <summary>
    /// Cycles through the three configs, wrapping 2 to 0 and 0 to 2.
    /// </summary>
    public static int GetNextOption(int option)
    {
        if (option >= 2) return 0;
        else return option + 1;
    }

    public static int GetPreviousOption(int option)
    {
        if (option <= 0) return 2;
        else return option - 1;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
