/*
 * On scene start it sets the stage sprite from SelectStage.selectedStage. If random was picked, or
 * was picked in an earlier round, it first replaces the index with 1 or 2 and marks isRand, so
 * each new round picks again. Index 1 gives the maya sprite, and any other value gives egipcio.
 */
using UnityEngine;

public class Stage : MonoBehaviour {
    public SpriteRenderer stageRenderer;
    public static bool isRand = false;
    private static System.Random rndm = new System.Random();

    void Start () {
        if (SelectStage.selectedStage == 0 || isRand)
        {
            isRand = true;
            // Next(1, 3) returns 1 or 2, because the upper bound is excluded.
            SelectStage.selectedStage = rndm.Next(1, 3);
        }
        switch (SelectStage.selectedStage)
        {
            case 1:
                stageRenderer.sprite = CharacterList.GetStage("maya");
                break;
            default:
                stageRenderer.sprite = CharacterList.GetStage("egipcio");
                break;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
