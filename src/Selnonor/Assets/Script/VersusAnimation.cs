/*
 * Loops a sprite animation of eight frames, v1 through v7 and then v0. Each frame occupies 0.125
 * of a timer that speed scales and that resets after the last frame.
 */
using UnityEngine;


public class VersusAnimation: MonoBehaviour
{
    private SpriteRenderer aRenderer;
    public float speed;
    public Sprite v0;
    public Sprite v1;
    public Sprite v2;
    public Sprite v3;
    public Sprite v4;
    public Sprite v5;
    public Sprite v6;
    public Sprite v7;    

    private float timer;

    void Start()

    {
        aRenderer = GetComponent<SpriteRenderer>();
        aRenderer.sprite = v0;
        // The loop runs inside this one call, adding the same frame delta until timer reaches 1.
        // The first Update therefore lands in the final branch, shows v0 and restarts from 0.
        while (timer < 1)
        {
            timer += Time.deltaTime;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // At speed 1 each frame shows for 0.125 seconds and a full cycle takes 1 second; speed 2
        // halves both.
        timer = timer + Time.deltaTime*speed;
        if (timer >= 0 && timer < 0.125) aRenderer.sprite = v1;
        else if (timer >= 0.125 && timer < 0.25) aRenderer.sprite = v2;
        else if (timer >= 0.250 && timer < 0.375) aRenderer.sprite = v3;
        else if (timer >= 0.375 && timer < 0.5) aRenderer.sprite = v4;
        else if (timer >= 0.5 && timer < 0.625) aRenderer.sprite = v5;
        else if (timer >= 0.625 && timer < 0.75) aRenderer.sprite = v6;
        else if (timer >= 0.75 && timer < 0.875) aRenderer.sprite = v7;
        else
        {
            // Covers timer at 0.875 or above, and negative values, then restarts the cycle.
            aRenderer.sprite = v0;
            timer = 0;
        }
    }
}
