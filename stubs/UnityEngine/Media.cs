// Stands in for the Unity engine: sprites and sounds, shown and heard as lines of text.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Component
    {
        Sprite shown;
        public Color color { get; set; }

        public Sprite sprite
        {
            get => shown;
            set
            {
                if (value != shown)
                    Console.WriteLine($"{gameObject.name}: sprite {value?.name ?? "none"}");
                shown = value;
            }
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        // The clips are silent: nothing is still playing after it starts.
        public bool isPlaying => false;

        public void Play() => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"{gameObject.name}: plays {clip?.name ?? "none"}");
        public void Stop() { }
    }
}
