/*
 * Runs the character select screen, where each player cycles through the roster and the chosen
 * names are stored in static fields. The fight scene and the loading screen read those fields
 * later. On Start the scene loads "Testing" in the background with activation held back.
 * Confirming releases that scene after a short sound, and backing out loads "SelectStage"
 * directly. Input comes either from the keyboard in Update or as named commands through GetInput,
 * and both routes change the same two fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CharacterSelect : MonoBehaviour {
    public SpriteRenderer player1Renderer;
    public SpriteRenderer player1nameRenderer;
    public SpriteRenderer player2Renderer;
    public SpriteRenderer player2nameRenderer;
    public AudioClip yes;
    public AudioClip no;
    public AudioSource stoppable;
    public AudioSource narrator;
    public AudioSource donde;
    private AsyncOperation async;
    /// <summary>
    /// These statics outlive the scene, so a later visit to this screen starts from the last picks.
    /// ControladorJugador and LoadingManager read them by these names.
    /// </summary>
    public static string Player1 = "NIVAL";
    public static string Player2 = "OI-LUK";

    // Use this for initialization
    void Start () {
        narrator.PlayOneShot(Resources.Load<AudioClip>("SFX/0/selectvoice"), 4f);
        player1Renderer.sprite = CharacterList.GetCharacter(Player1).Face;
        player1nameRenderer.sprite = CharacterList.GetCharacterName(Player1);
        player2Renderer.sprite = CharacterList.GetCharacter(Player2).Face;
        player2nameRenderer.sprite = CharacterList.GetCharacterName(Player2);
        // The background load lets the fight scene appear without delay once Enter is pressed.
        // Setting allowSceneActivation to false below keeps the scene from switching in as soon as
        // it finishes loading.
        async = SceneManager.LoadSceneAsync("Testing", LoadSceneMode.Single);
        async.allowSceneActivation = false;
    }

    /// <summary>
    /// This runs every frame, so any change to Player1 or Player2 shows up on the next frame. It
    /// loads the face and name sprites again on each call.
    /// </summary>
    void RefreshSelection()
    {
        player1Renderer.sprite = CharacterList.GetCharacter(Player1).Face;
        player1nameRenderer.sprite = CharacterList.GetCharacterName(Player1);
        player2Renderer.sprite = CharacterList.GetCharacter(Player2).Face;
        player2nameRenderer.sprite = CharacterList.GetCharacterName(Player2);
    }

    /// <summary>
    /// W and S move player 1 back and forward in the roster, and the Up and Down arrows do the same
    /// for player 2. Each step wraps around through CharacterList.
    /// </summary>
    void ChangeSelection()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            Player1 = CharacterList.GetPreviousCharacter(Player1).Name;
        }
        if (Input.GetKeyDown(KeyCode.S))
         {
             Player1 = CharacterList.GetNextCharacter(Player1).Name;
         }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            Player2 = CharacterList.GetPreviousCharacter(Player2).Name;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            Player2 = CharacterList.GetNextCharacter(Player2).Name;
        }
    }

    /// <summary>
    /// Takes the same actions as the keyboard, keyed by command strings; any string not listed is
    /// ignored.
    /// </summary>
    public void GetInput(string input)
    {
        switch (input)
        {
            case "Escape":
                StartCoroutine(LoadAScene("SelectStage"));
                break;
            case "W":
                Player1 = CharacterList.GetPreviousCharacter(Player1).Name;
                break;
            case "S":
                Player1 = CharacterList.GetNextCharacter(Player1).Name;
                break;
            case "Up":
                Player2 = CharacterList.GetPreviousCharacter(Player2).Name;
                break;
            case "Down":
                Player2 = CharacterList.GetNextCharacter(Player2).Name;
                break;
            case "Enter":
                StartCoroutine(LoadAScene(""));
                break;
        }
    }

    // Update is called once per frame
    void Update () {
        RefreshSelection();
        // Input.anyKey is false on a frame where only a mouse button is down, so the right-click
        // check below runs only while some key is also held.
        if (Input.anyKey)
        {
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(1))
            {
                StartCoroutine(LoadAScene("SelectStage"));
            }
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))
            {
                StartCoroutine(LoadAScene(""));
            }
            ChangeSelection();
        }
    }

    /// <summary>
    /// An empty sceneName means "confirm": it plays the yes clip and releases the preloaded Testing
    /// scene. Any other name plays the no clip and loads that scene directly. The 0.5 second wait
    /// gives the clip time to play before the scene changes, and stoppable is stopped first so the
    /// two sounds do not overlap.
    /// </summary>
    IEnumerator LoadAScene (string sceneName)
    {
        stoppable.Stop();
        if (sceneName == "")
        {
            donde.PlayOneShot(yes, 1f);
        } else
        {
            donde.PlayOneShot(no, 1f);
        }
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
