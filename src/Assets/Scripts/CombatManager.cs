/*
 * Shows the end-of-round result on the Text this script sits on. When darVictoria receives the
 * winner's name, it waits 1 second, shows "<name> WINS!" and plays a clip loaded from SFX/0/ under
 * that name. After 2 more seconds it fills in the object named "Finalizada" and only then lets
 * Escape return to SelectCharacter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CombatManager : MonoBehaviour
{	
	/// <summary>
	/// These are static, so they refer to whichever instance ran Start or the coroutine most
	/// recently.
	/// </summary>
	private static Text TextoVictoria;
	private static Text TextoFinalizada;
	private bool Finalizado;
	private AudioClip winner;
	public AudioSource player;

	void Start ()
	{
		TextoVictoria = GetComponent<Text> ();
		TextoVictoria.text = "";
	}

	void Update ()
	{
		// Escape has no effect until the coroutine has finished and set Finalizado.
		if (Finalizado && Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("SelectCharacter", LoadSceneMode.Single);
        }
	}

	public void darVictoria (string strNombreGanador){
        winner = Resources.Load<AudioClip>("SFX/0/" + strNombreGanador);
        StartCoroutine(CreaIEspera(strNombreGanador));
	}

    IEnumerator CreaIEspera (string strNombreGanador)
    {
        yield return new WaitForSeconds(1f);
        TextoVictoria.text = strNombreGanador + " WINS!";
        player.PlayOneShot(winner, 2f);
        yield return new WaitForSeconds(2f);
        Finalizado = true;
        TextoFinalizada = GameObject.Find("Finalizada").GetComponent<Text>();
        TextoFinalizada.text = "Press Esc to Exit";
    }
}
