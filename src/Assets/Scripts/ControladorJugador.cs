/*
 * Drives one fighter. The game object's name, "player1" or "player2", selects which
 * CharacterSelect pick to load and which TeclasQTE key dashes it forward. Player 1 moves right and
 * player 2 moves left. Each dash press sets horizontal velocity while the fighter is grounded, and
 * collisions with the other fighter switch it to the pushing sprite and voice. Leaving the arena
 * ends the round: the fighter that fell off its own edge makes CombatManager announce the other as
 * winner.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ControladorJugador : MonoBehaviour {
	private float push;
	private double boundary;
	private double floorHeight;
	private bool isOver;
    private bool scream;
    private bool dashScream;
    private static CombatManager combatManager;
    public AudioSource Voice;
    private AudioClip voiceRun;
    private AudioClip voicePush;
    private AudioClip voiceWin;
    private AudioClip voiceLose;
    public SpriteRenderer aRenderer;
    public SpriteRenderer nameRenderer;
    public string charName;
    private Sprite standing;
    private Sprite running;
    private Sprite pushing;

    // Use this for initialization
    void Start()
    {
        Voice = GetComponent<AudioSource>();
        scream = false;
        dashScream = true;
        switch (gameObject.name)
        {
            case "player1":
                charName = CharacterSelect.Player1;
                break;
            case "player2":
                charName = CharacterSelect.Player2;
                break;
        }
        aRenderer = GetComponent<SpriteRenderer>();
        CharacterList.Character character = CharacterList.GetCharacter(charName);
        standing = character.Standing;
        running = character.Running;
        pushing = character.Pushing;
        voiceRun = character.VoiceRun;
        voicePush = character.VoicePush;
        voiceWin = character.VoiceWin;
        voiceLose = character.VoiceLose;
        this.nameRenderer.sprite = character.SpriteName;
        aRenderer.sprite = standing;
        // The arena edge is at x = ±11.5, and the fighter counts as grounded at y ≤ 1.8. Falling
        // below 1.8 - 1 = 0.8 counts as out of the arena.
        boundary = 11.5f;
        floorHeight = 1.8;
    }

    // Update is called once per frame
    void Update () 
	{
		// Once past either edge or below 0.8, the fighter no longer takes input. FueraLimite
		// decides whether this ends the round.
		if (transform.position.x >= boundary || transform.position.x <= -1 * boundary || transform.position.y < floorHeight - 1) 
		{
            FueraLimite ();
		}
        else
        {
            KeyCode dashKey;

            float move = 0f;

            switch (gameObject.name)
            {
                case "player1":
                    dashKey = TeclasQTE.TeclaJugador1();
                    break;
                case "player2":
                    dashKey = TeclasQTE.TeclaJugador2();
                    break;
                default:
                    dashKey = TeclasQTE.TeclaJugador1();
                    break;
            }

            // A press gives move = 5 + push and then raises push by 2, so the first press gives 5.
            // Any frame without a fresh press resets push to 0, so push only builds when presses
            // land on consecutive frames.
            if (Input.GetKeyDown(dashKey))
            {
                // Each dash advances the shared TeclasQTE counter, which both fighters change.
                TeclasQTE.valorCase += 1;
                move = 5f + push;
                push += 2;
            }
            else
            {
                push = 0f;
            }

            // Velocity is set only while the fighter is grounded, so a press in mid-air still
            // updates push but does not move the fighter.
            if (transform.position.y <= floorHeight)
            {
                if (move != 0)
                {
                    aRenderer.sprite = running;
                    if (dashScream)
                    {
                        Speak(voiceRun);
                    }
                    if (gameObject.name == "player2")
                    {
                        // Player 2 dashes in the negative x direction, toward player 1.
                        move = move * -1;
                    }
                        // Only x is replaced; the current y velocity is kept so gravity still
                        // acts.
                        GetComponent <Rigidbody2D>().velocity = new Vector2(move, GetComponent<Rigidbody2D>().velocity.y);
                }
                else if (GetComponent<Rigidbody2D>().IsSleeping())
                    
                {
                    aRenderer.sprite = standing;
                }

            }
        }
	}

    /// <summary>
    /// Does nothing while a clip is already playing. While dashScream is true, Next(0, 1) always
    /// returns 0 and the clip plays; otherwise Next(0, 71) makes it a 1 in 71 chance. The clip is
    /// assigned even when it is not played.
    /// </summary>
    void Speak (AudioClip anAudio)
    {
        if (!Voice.isPlaying)
        {
            Voice.clip = anAudio;
            int probability = 1;
            if (!dashScream)
            {
                probability += 70;
            }
            if (new System.Random().Next(0, probability) == 0)
            {
                Voice.Play();
            }
        }
    }

    /// <summary>
    /// Returns a value in the range 5 to 15, with 15 excluded.
    /// </summary>
    float GetRandomValue ()
    {
        return (float) new System.Random().NextDouble() * 10f + 5f;
    }

	void FueraLimite ()
	{
		// isOver makes the loss fire only once, and it counts only after the fighter has dropped
		// below 0.8.
		if (!isOver && transform.position.y < floorHeight - 1) 
		{

			switch (gameObject.name) 
			{
				case "player1":
				// Player 1 loses only by leaving past the left edge, and player 2 only past the
				// right edge. Falling off the other side does not end the round.
				if (transform.position.x <= boundary * -1) 
				{
						isOver = true;
						// This depends on objects named "Victoria", "player1" and "player2" being
						// present in the scene.
						combatManager = GameObject.Find ("Victoria").GetComponent<CombatManager> ();
						ControladorJugador segundo = GameObject.Find ("player2").GetComponent<ControladorJugador> ();
                        Speak(voiceLose);
						combatManager.darVictoria (segundo.charName);
				}
				break;
				case "player2":
				if (transform.position.x >= boundary) 
				{
						isOver = true;
						combatManager = GameObject.Find ("Victoria").GetComponent<CombatManager> ();
						ControladorJugador primero = GameObject.Find ("player1").GetComponent<ControladorJugador> ();
                        Speak(voiceLose);
                        combatManager.darVictoria (primero.charName);
				}
				break;
			}
		}
	}

    void OnCollisionExit2D(Collision2D other)
    {
        dashScream = true;
    }

    void OnCollisionEnter2D (Collision2D other)
    {
        // Any collision, including the floor, switches to the pushing sprite.
        aRenderer.sprite = pushing;
        if (other.gameObject.name == "player1" || other.gameObject.name == "player2")
        {
            dashScream = false;
            // Toggling scream means a push voice is tried on every other contact call, and Speak
            // then applies its 1 in 71 chance because dashScream is now false.
            scream = !scream;
            if (scream)
            {
                Speak(voicePush);
            }
        } else {
            dashScream = true;
        }
    }

    /// <summary>
    /// This runs on every physics step while the fighters touch, so the push voice keeps being
    /// tried while they stay in contact.
    /// </summary>
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.name == "player1" || other.gameObject.name == "player2")
        {
            dashScream = false;
            aRenderer.sprite = pushing;
            scream = !scream;
            if (scream)
            {
                Speak(voicePush);
            }
        } else {
            dashScream = true;
        }
    }
}
