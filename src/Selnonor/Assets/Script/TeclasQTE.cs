/*
 * Chooses which keyboard key each of two players must press in a quick-time event. TeclaJugador1
 * and TeclaJugador2 draw new random values for both players when valorCase equals limite or their
 * own value is still 0. They then turn the value into a KeyCode through ObtenerTecla1 or
 * ObtenerTecla2, which branch on OptionList.keyboardConfig. Mode 1 gives fixed keys F and J, mode
 * 2 uses one shared 26-key table, and any other mode gives each player a separate 13-key half of
 * the keyboard. All state is static, so every caller shares the same current keys.
 */
using System;
using System.Resources;
using UnityEngine;

public class TeclasQTE : MonoBehaviour
{ 
    //contador para la limitacion de cuales teclas sacar segun el caso
    public static int valorCase = 0;
    //random para el random de las teclas
    public static System.Random aleatorio = new System.Random();
    //valor entero del random de 1 a 26 del jugador 1 y 2
    public static int valorAleatorioJugador1 = 0; public static int valorAleatorioJugador2 = 0;
    /// <summary>
    /// The valorCase count at which TeclaJugador1/TeclaJugador2 force a new draw.
    /// </summary>
    public static int limite = 30;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Mode 1 ignores valor and always returns F; mode 2 uses the full 26-key table.
    /// </summary>
    public static KeyCode ObtenerTecla1(int valor)
    {
        switch (OptionList.keyboardConfig)
        {
            case 1:
                return KeyCode.F;
            case 2:
                return ObtenerTecla(valor);
            default:
                // Reached for any keyboardConfig other than 1 or 2: values 1–13 map to left-side
                // keys, and anything else, including 0, gives Escape.
                switch (valor)
                {
                    case 1:
                        return KeyCode.Q;
                    case 2:
                        return KeyCode.W;
                    case 3:
                        return KeyCode.E;
                    case 4:
                        return KeyCode.R;
                    case 5:
                        return KeyCode.T;
                    case 6:
                        return KeyCode.A;
                    case 7:
                        return KeyCode.S;
                    case 8:
                        return KeyCode.D;
                    case 9:
                        return KeyCode.Z;
                    case 10:
                        return KeyCode.X;
                    case 11:
                        return KeyCode.C;
                    case 12:
                        return KeyCode.F;
                    case 13:
                        return KeyCode.V;
                    default:
                        return KeyCode.Escape;
                }
        }
    }
        

    /// <summary>
    /// Player 2 counterpart of ObtenerTecla1: mode 1 always returns J, and the default table uses
    /// right-side keys. In mode 2 both players read the same table, so their keys differ only
    /// because their drawn values differ.
    /// </summary>
    public static KeyCode ObtenerTecla2(int valor)
    {
        switch (OptionList.keyboardConfig)
        {
            case 1:
                return KeyCode.J;
            case 2:
                return ObtenerTecla(valor);
            default:
                switch (valor)
                {
                    case 1:
                        return KeyCode.G;
                    case 2:
                        return KeyCode.B;
                    case 3:
                        return KeyCode.Y;
                    case 4:
                        return KeyCode.H;
                    case 5:
                        return KeyCode.N;
                    case 6:
                        return KeyCode.U;
                    case 7:
                        return KeyCode.J;
                    case 8:
                        return KeyCode.M;
                    case 9:
                        return KeyCode.I;
                    case 10:
                        return KeyCode.K;
                    case 11:
                        return KeyCode.O;
                    case 12:
                        return KeyCode.L;
                    case 13:
                        return KeyCode.P;
                    default:
                        return KeyCode.Escape;
                }
        }

    }

    /// <summary>
    /// Values 1–13 match ObtenerTecla2's default table and 14–26 match ObtenerTecla1's; for
    /// example, 14 gives Q, the same as ObtenerTecla1(1). Values outside 1–26 give Escape.
    /// </summary>
    public static KeyCode ObtenerTecla(int valor) // 1 a 26
    {
        switch (valor)
        {
            case 1:
                return KeyCode.G;
            case 2:
                return KeyCode.B;
            case 3:
                return KeyCode.Y;
            case 4:
                return KeyCode.H;
            case 5:
                return KeyCode.N;
            case 6:
                return KeyCode.U;
            case 7:
                return KeyCode.J;
            case 8:
                return KeyCode.M;
            case 9:
                return KeyCode.I;
            case 10:
                return KeyCode.K;
            case 11:
                return KeyCode.O;
            case 12:
                return KeyCode.L;
            case 13:
                return KeyCode.P;
            case 14:
                return KeyCode.Q;
            case 15:
                return KeyCode.W;
            case 16:
                return KeyCode.E;
            case 17:
                return KeyCode.R;
            case 18:
                return KeyCode.T;
            case 19:
                return KeyCode.A;
            case 20:
                return KeyCode.S;
            case 21:
                return KeyCode.D;
            case 22:
                return KeyCode.Z;
            case 23:
                return KeyCode.X;
            case 24:
                return KeyCode.C;
            case 25:
                return KeyCode.F;
            case 26:
                return KeyCode.V;
            default:
                return KeyCode.Escape; // Tecla por defecto si valorAleatorio no está en el rango
        }
    }

    public static KeyCode TeclaJugador1()
    {
        // A value of 0 means nothing has been drawn yet, because Next(1, …) never returns 0. A
        // draw here also replaces player 2's value.
        if (valorCase == limite || valorAleatorioJugador1 == 0)
        {
            GenerarNumerosAleatorios();
        }
        return ObtenerTecla1(valorAleatorioJugador1);
    }

    public static KeyCode TeclaJugador2()
    {
        // Since the draw resets valorCase and sets both values, calling this right after
        // TeclaJugador1 reuses the same draw instead of drawing again.
        if (valorCase == limite || valorAleatorioJugador2 == 0)
        {
            GenerarNumerosAleatorios();
        }
        return ObtenerTecla2(valorAleatorioJugador2);
    }

    public static void GenerarNumerosAleatorios()
    {
        // Previous values are kept so the loop below can reject keys the players just had.
        int valorAleatorioJugador1Ant = valorAleatorioJugador1, valorAleatorioJugador2Ant = valorAleatorioJugador2;
        valorCase = 0;
        do
        {            
            // Next(1, 27) yields 1–26 for the shared table and Next(1, 14) yields 1–13 for the
            // split tables.
            switch (OptionList.keyboardConfig)
            {
                case 2:
                    valorAleatorioJugador1 = aleatorio.Next(1, 27);
                    valorAleatorioJugador2 = aleatorio.Next(1, 27);
                    break;
                default:
                    valorAleatorioJugador1 = aleatorio.Next(1, 14);
                    valorAleatorioJugador2 = aleatorio.Next(1, 14);
                    break;
            }
        }
        // Repeats until the two new values differ from each other and from both previous values.
        // For example, with previous values 3 and 7, a draw of (7, 5) is rejected and (4, 9) is
        // kept. On the first draw the previous values are 0, so only the mutual difference
        // applies.
        while (valorAleatorioJugador2 == valorAleatorioJugador1 || 
            valorAleatorioJugador2 == valorAleatorioJugador2Ant || 
            valorAleatorioJugador2 == valorAleatorioJugador1Ant || 
            valorAleatorioJugador1 == valorAleatorioJugador1Ant || 
            valorAleatorioJugador1 == valorAleatorioJugador2Ant);
    }
}
