/*
 * Runs the options screen, which edits the static OptionList.keyboardConfig in the range 0 to 2.
 * The arrows or GetInput commands cycle the value, and the sprite matching the current value is
 * shown every frame. Confirming keeps the new value. Backing out restores the value recorded at
 * Start. Both paths play a sound and return to MainScreen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectOptions : MonoBehaviour {
    public Sprite eachSide;
    public Sprite FvsJ;
    public Sprite fullkeyboard;
    public SpriteRenderer option;
    private int prevConfig;
    public AudioClip yes;
    public AudioClip no;
    public AudioSource stoppable;
    public AudioSource donde;

    // Use this for initialization
    void Start()
    {
        // prevConfig is copied only when the config is nonzero. Otherwise it keeps its default of
        // 0, so a cancel still restores 0 correctly.
        if (OptionList.keyboardConfig != 0)
        {
            prevConfig = OptionList.keyboardConfig;
        }
    }
        
        // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            OptionList.keyboardConfig = OptionList.GetNextOption(OptionList.keyboardConfig);
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            OptionList.keyboardConfig = OptionList.GetPreviousOption(OptionList.keyboardConfig);
        }
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(1))
        {
            // The value must be restored before the coroutine starts, because cancelling and
            // confirming both end by loading the same scene.
            OptionList.keyboardConfig = prevConfig;
            StartCoroutine(LoadAScene(""));
        }
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))
        {
            StartCoroutine(LoadAScene("OK"));
        }
        RefreshSelection();
    }

    public void GetInput(string input)
    {
        switch (input)
        {
            case "Escape":
                OptionList.keyboardConfig = prevConfig;
                StartCoroutine(LoadAScene(""));
                break;
            case "Left":
                OptionList.keyboardConfig = OptionList.GetPreviousOption(OptionList.keyboardConfig);
                break;
            case "Right":
                OptionList.keyboardConfig = OptionList.GetNextOption(OptionList.keyboardConfig);
                break;
            case "Enter":
                StartCoroutine(LoadAScene("OK"));
                break;
        }
    }

    void RefreshSelection()
    {
        // Values 1 and 2 have their own sprites, and every other value shows eachSide.
        switch (OptionList.keyboardConfig)
        {
            case 1:
                option.sprite = FvsJ;
                break;
            case 2:
                option.sprite = fullkeyboard;
                break;
            default:
                option.sprite = eachSide;
                break;
        }
    }

    /// <summary>
    /// Only action "OK" plays the yes clip; any other string plays no. The destination is always
    /// MainScreen, and the 0.5 second wait lets the clip play.
    /// </summary>
    IEnumerator LoadAScene(string action)
    {
        stoppable.Stop();
        if (action == "OK")
        {
            donde.PlayOneShot(yes, 1f);

        } else
        {
            donde.PlayOneShot(no, 1f);
        }
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("MainScreen", LoadSceneMode.Single);
    }
}
