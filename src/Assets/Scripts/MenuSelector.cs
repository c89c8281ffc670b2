/*
 * Keeps the main menu highlight in a static index from 0 to 2 that wraps at both ends. Right/D and
 * Left/A move the index, and every frame the matching button (Versus, Options or Exit) is selected
 * again. SetOption lets other code set the index directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuSelector : MonoBehaviour
{
    public static int selectedMenu = 0;

    public Button Versus;

    public Button Options;

    public Button Exit;


    /// <summary>
    /// Wraps forward: 2 goes to 0. Any value of 2 or more also goes to 0.
    /// </summary>
    public static int GetNextOption(int option)
    {
        if (option >= 2) return 0;
        else return option + 1;
    }

    /// <summary>
    /// Wraps backward: 0 goes to 2. Any negative value also goes to 2.
    /// </summary>
    public static int GetPreviousOption(int option)
    {
        if (option <= 0) return 2;
        else return option - 1;
    }

    public void SetOption(int option)
    {
        selectedMenu = option;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
        {
            selectedMenu = GetNextOption(selectedMenu);
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
        {
            selectedMenu = GetPreviousOption(selectedMenu);
        }
        RefreshSelection();
    }

	void RefreshSelection()
    {
        // Any index outside 1 or 2 selects Versus.
        switch (selectedMenu)
        {
            case 1:
                Options.Select();
                break;
            case 2:
                Exit.Select(); 
                break;
            default:
                Versus.Select(); 
                break;
        }
    }
}
