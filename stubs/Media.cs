// Stand-in of the Unity engine (not the engine itself): pictures, renderers, GUI textures, animations
// and sound. Nothing is drawn or heard; each keeps the state that the scripts in src/ set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
        public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        internal bool seen;
        private Material own;
        public Material material { get { return own ?? (own = new Material()); } set { own = value; } }

        internal override Component CopyFor(GameObject owner)
        {
            Renderer made = (Renderer)base.CopyFor(owner);
            made.seen = false;
            made.own = new Material { mainTexture = material.mainTexture, mainTextureOffset = material.mainTextureOffset, mainTextureScale = material.mainTextureScale };
            return made;
        }
    }

    /// <summary>A picture on the screen: its position is in viewport units, pixelInset in pixels.</summary>
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
        }
    }

    /// <summary>One clip of the given length whose named events are sent to the object when its time reaches them.</summary>
    public class Animation : Behaviour
    {
        public float length = 1;
        private List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
        private bool playing;
        private float clipTime;

        public bool isPlaying { get { return playing; } }
        public void AddEvent(float time, string functionName) { events.Add(new KeyValuePair<float, string>(time, functionName)); }
        public void Play() { playing = true; clipTime = 0; }
        public void Stop() { playing = false; }

        internal override void Tick()
        {
            if (!playing || !enabled) return;
            float before = clipTime;
            clipTime += Time.deltaTime;
            bool ended = clipTime >= length;
            if (ended) playing = false;
            foreach (KeyValuePair<float, string> e in events.ToArray())
                if (e.Key >= before && (e.Key < clipTime || ended)) gameObject.SendMessage(e.Value);
        }
    }

    /// <summary>Plays for the clip's length, or for ever when it loops; time runs in real seconds.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public bool loop;
        private bool playing;
        private float startedAt;

        public bool isPlaying { get { return playing && clip != null && (loop || Engine.realtime - startedAt < clip.length); } }
        public void Play() { playing = true; startedAt = Engine.realtime; }
        public void Stop() { playing = false; }
    }
}
