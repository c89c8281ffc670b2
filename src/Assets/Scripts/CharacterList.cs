/*
 * Builds character and stage data on demand by loading sprites and voice clips from Resources,
 * using paths built from a character or stage name. Three character names map to IDs 1 to 3, and
 * ID 0 is the fallback for anything else. The next and previous lookups rely on that fallback to
 * wrap around the list. Every lookup loads its assets again and returns a new Character instance,
 * so callers should keep the result if they need it more than once.
 */
using UnityEngine;

public class CharacterList : MonoBehaviour
{

    /// <summary>
    /// Holds one character's display sprites and voice clips; the constructor never sets ID, so it
    /// stays 0 until GetCharacter(int) assigns it.
    /// </summary>
    public class Character
    {
        public int ID;
        public string Name;
        public Sprite Standing, SpriteName, Running, Pushing, Face;
        public AudioClip VoiceRun, VoicePush, VoiceWin, VoiceLose;

        public Character(string nm, Sprite stnd, Sprite rn, Sprite psh, Sprite spnm, Sprite fc, AudioClip vrn, AudioClip vpsh, AudioClip vwin, AudioClip vlose)
        {
            this.Name = nm;
            this.Standing = stnd;
            this.Running = rn;
            this.Pushing = psh;
            this.SpriteName = spnm;
            this.Face = fc;
            this.VoiceRun = vrn;
            this.VoicePush = vpsh;
            this.VoiceWin = vwin;
            this.VoiceLose = vlose;
        }
    }

    public static Sprite GetStage(string stageName)
    {
        return Resources.Load<Sprite>("Sprites/Stages/" + stageName);
    }

    /// <summary>
    /// Each asset path is the character name plus a fixed suffix, and voice clips sit in a folder
    /// named after the character. Resources.Load returns null for a missing asset, so an unknown
    /// name gives a Character whose fields are null rather than an error.
    /// </summary>
    public static Character GetCharacter(string name)
    {
        string directory = "Sprites/Characters/";
        string soundDirectory = "SFX/";
        Sprite stand = Resources.Load<Sprite>(directory + name + "_stnd");
        Sprite run = Resources.Load<Sprite>(directory + name + "_rn");
        Sprite push = Resources.Load<Sprite>(directory + name + "_psh");
        // The name sprite uses the bare character name with no suffix.
        Sprite spriteName = Resources.Load<Sprite>(directory + name);
        Sprite face = Resources.Load<Sprite>(directory + name + "_fc");
        AudioClip vrun = Resources.Load<AudioClip>(soundDirectory + name + "/run");
        AudioClip vpush = Resources.Load<AudioClip>(soundDirectory + name + "/push");
        AudioClip vwin = Resources.Load<AudioClip>(soundDirectory + name + "/win");
        AudioClip vlose = Resources.Load<AudioClip>(soundDirectory + name + "/lose");
        return new Character(name, stand, run, push, spriteName, face, vrun, vpush, vwin, vlose);
    }

    public static Sprite GetCharacterName(string name)
    {
        return Resources.Load<Sprite>("Sprites/SelectCharacter/" + name);
    }

    /// <summary>
    /// Any id other than 1, 2 or 3 goes through the default branch and gets ID 0. The next and
    /// previous lookups test for that 0 to detect that they have run off either end.
    /// </summary>
    public static Character GetCharacter(int id)
    {
        Character res;
        switch (id)
        {
            case 1:
                res = GetCharacter("NIVAL");
                res.ID = id;
                return res;
            case 2:
                res = GetCharacter("OI-LUK");
                res.ID = id;
                return res;
            case 3:
                res = GetCharacter("QAPAQ");
                res.ID = id;
                return res;
            default:
                res = GetCharacter("");
                res.ID = 0;
                return res;
        }
    }

    /// <summary>
    /// This is the reverse of GetCharacter(int), and it must use the same three names. Unknown
    /// names give 0.
    /// </summary>
    public static int GetCharacterID(string strName)
    {
        switch (strName)
        {
            case "NIVAL":
                return 1;
            case "OI-LUK":
                return 2;
            case "QAPAQ":
                return 3;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Wraps forward: "QAPAQ" gives 3 + 1 = 4, which has ID 0, so the result is NIVAL (1). An
    /// unknown name gives 0 + 1 = 1, which is also NIVAL. The character is loaded twice when no
    /// wrap happens.
    /// </summary>
    public static Character GetNextCharacter(string strName)
    {
        if (GetCharacter(GetCharacterID(strName) + 1).ID == 0)
        {
            return GetCharacter(1);
        }
        return GetCharacter(GetCharacterID(strName) + 1);
    }

    /// <summary>
    /// Wraps backward: "NIVAL" gives 1 - 1 = 0, so the result is QAPAQ (3). An unknown name gives
    /// -1, which also falls to 3.
    /// </summary>
    public static Character GetPreviousCharacter(string strName)
    {
        if (GetCharacter(GetCharacterID(strName) - 1).ID == 0)
        {
            return GetCharacter(3);
        }
        return GetCharacter(GetCharacterID(strName) - 1);
    }

    // Use this for initialization
    void Start()
    {
    
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
