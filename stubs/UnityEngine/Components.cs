// Stand-in for Unity: the physics, audio, camera and UI components that the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position=value; }
        }

        // Mass 1: the force acts for one fixed step
        public void AddForce(Vector2 force)
        {
            velocity=velocity+force*Time.deltaTime;
        }
    }

    // Every collider is a trigger box, scaled by the object's localScale
    public class Collider2D : Behaviour
    {
        public Vector2 size;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        // The clips played since the start last showed them
        public static List<string> played=new List<string>();

        public void Play()
        {
            if(!mute)
            {
                played.Add(clip.name);
            }
        }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text="";
    }

    public class Button : Behaviour
    {
    }
}
