// Stand-in for the Unity engine (UnityEngine): the built-in components, physics, sound and the camera.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
    }

    // Mass 1, no gravity and no collision response: forces change the velocity, each physics step moves the body.
    public class Rigidbody : Component
    {
        internal Vector3 velocity;

        public void AddForce(float x, float y, float z)
        {
            velocity = velocity + new Vector3(x, y, z) * Host.Step;
        }
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
        {
            if (ignore)
                ignored.Add((collider1, collider2));
            else
                ignored.Remove((collider1, collider2));
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material
    {
        public Texture mainTexture;
    }

    // Nothing is drawn: a renderer only holds whether it is on and what texture it shows.
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    // Nothing is heard: playing prints a line naming the clip, unless the listener is paused.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        int playedFrame = -1;

        public bool isPlaying { get { return playedFrame == Host.frame; } }

        public void Play()
        {
            playedFrame = Host.frame;
            if (!AudioListener.pause)
                System.Console.WriteLine("Sound: " + clip.name + " from " + name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    // An orthographic camera: screen points (origin bottom left) map onto its view of the world.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float nearClipPlane = 0.3f;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float height = 2 * orthographicSize, width = height * Screen.width / Screen.height;
            return transform.position + new Vector3((position.x / Screen.width - 0.5f) * width,
                (position.y / Screen.height - 0.5f) * height, position.z);
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }
}
