using UnityEngine;

public class BlinkText : MonoBehaviour
{
    private SpriteRenderer spriteText; 
    public Sprite actualSprite;
    public Sprite none; 
    private float timer; 

    // Start is called before the first frame update
    void Start()
    {
        spriteText = GetComponent<SpriteRenderer>();
        spriteText.sprite = actualSprite;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Swaps between the two sprites roughly every 0.85 seconds. Resetting the timer to zero
        // drops any time past the threshold.
        if (timer > 0.85)
        {
            if (spriteText.sprite == actualSprite)
            {
                spriteText.sprite = none;
            }
            else
            {
                spriteText.sprite = actualSprite;
            }
            timer = 0;
        }
    }
}
