/*
 * Each FixedUpdate it writes "PRESS <key>" to this object's Text. The object named "jugador1Tecla"
 * shows player 1's current TeclasQTE key, and any other object shows player 2's, so the prompt
 * follows the key as it changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorJugadorTecla : MonoBehaviour {
    private Text TextoTecla;
    
    void Start () {
		
	}
    void FixedUpdate()
    {
        KeyCode teclaActual;
        TextoTecla = GetComponent<Text>();
        if (gameObject.name == "jugador1Tecla")
        {
            teclaActual = TeclasQTE.TeclaJugador1();
        }
        else
        {
            teclaActual = TeclasQTE.TeclaJugador2();
        }
        TextoTecla.text = "PRESS " + teclaActual.ToString();
    }
}
