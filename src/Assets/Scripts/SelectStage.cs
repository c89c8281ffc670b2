/*
 * Runs the stage select screen. The chosen stage is kept in a static index: 0 means random, 1 is
 * Maya and 2 is Egip, and Stage reads it later. On Start the screen begins loading
 * "SelectCharacter" in the background with activation held back. Confirming releases that scene
 * after 0.5 seconds, and backing out loads MainScreen directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelectStage : MonoBehaviour {

    AsyncOperation async;
    public Button Rand;
    public Button Maya;
    public Button Egip;
    public static int selectedStage = 0;

    void Start()
    {
        async = SceneManager.LoadSceneAsync("SelectCharacter", LoadSceneMode.Single);
        async.allowSceneActivation = false;
    }

    void Update()
    {
        // Input.anyKey is false on a frame where only a mouse button is down, so the right-click
        // check below runs only while some key is also held.
        if (Input.anyKey)
        {
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(1))
            {
                StartCoroutine(LoadAScene("MainScreen"));
            }
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))
            {
                StartCoroutine(LoadAScene(""));
            }
            // Keys change only selectedStage and leave Stage.isRand as it was. SetOption is the
            // only place here that updates both.
            if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
            {
                selectedStage = GetNextOption(selectedStage);
            }
            if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
            {
                selectedStage = GetPreviousOption(selectedStage);
            }
        }
        RefreshSelection();
    }

    void RefreshSelection()
    {
        switch (selectedStage)
        {
            case 1:
                Maya.Select();
                break;
            case 2:
                Egip.Select();
                break;
            default:
                Rand.Select();
                break;
        }
    }

    /// <summary>
    /// Wraps forward: 2 goes to 0.
    /// </summary>
    int GetNextOption(int option)
    {
        if (option >= 2)
        {
            return 0;
        } else
        {
            return option + 1;
        }
    }

    /// <summary>
    /// Wraps backward: 0 goes to 2.
    /// </summary>
    int GetPreviousOption(int option)
    {
        if (option <= 0)
        {
            return 2;
        }
        else
        {
            return option - 1;
        }
    }

    public void SetOption(int option)
    {
        // Option 0, the random choice, sets isRand, and any other option clears it. Stage relies
        // on isRand to keep choosing at random after it replaces selectedStage.
        Stage.isRand = option == 0;
        selectedStage = option;
    }

    /// <summary>
    /// Only Escape and Enter are handled; stage changes come through SetOption or the keys.
    /// </summary>
    public void GetInput (string input)
    {
        switch (input)
        {
            case "Escape":
                StartCoroutine(LoadAScene("MainScreen"));
                break;
            case "Enter":
                StartCoroutine(LoadAScene(""));
                break;
        }
    }

    /// <summary>
    /// An empty name releases the preloaded SelectCharacter scene, and any other name is loaded
    /// directly.
    /// </summary>
    IEnumerator LoadAScene(string sceneName)
    {
        yield return new WaitForSeconds(0.5f);
        if (sceneName == "")
        {
            async.allowSceneActivation = true;
        } else
        {
            SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
        }
    }
}
