/*
 * Runs the title screen. On start it shows a randomly chosen character face and plays the
 * narrator's title clip. Escape quits the game, and Salto either loads a named scene after a
 * confirmation sound or quits.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleScreen : MonoBehaviour
{
    public SpriteRenderer character;
    public AudioClip yes;
    public AudioSource donde, narrator;

    private static System.Random rndm = new System.Random();
    void Start()
    {
        // Next(1, 4) picks character 1, 2 or 3.
        character.sprite = CharacterList.GetCharacter(rndm.Next(1, 4)).Face;
        narrator.PlayOneShot(Resources.Load<AudioClip>("SFX/0/title"), 4f);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    public void Salto(string strNombreEscena)
    {
        // An empty scene name acts as the quit option.
        if (strNombreEscena != "")
        {
            StartCoroutine(LoadAScene(strNombreEscena));
            
        }
        else
        {
            Application.Quit();
        }

    }

    private IEnumerator LoadAScene(string sceneName)
    {
        donde.PlayOneShot(yes, 1f);
        // The pause lets the confirmation clip play before the single-mode load replaces the
        // current scene.
        yield return new WaitForSeconds(0.45f);
        SceneManager.LoadScene(sceneName, LoadSceneMode.Single);
    }
}
