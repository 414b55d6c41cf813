// Stand-in for the Unity engine's built-in components (not the engine): what draws or plays keeps
// its values and nothing more; each tells its state in one line.
// Camera.ScreenToWorldPoint maps a 1920 x 1080 screen, 100 pixels a unit, its centre on the
// camera's position, y up.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Any name is stored here, and an unknown name reads as false; Unity only keeps parameters
        /// its controller defines and warns about others.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        public override string ToString() => "Animator " + string.Join(" ", bools.Where(p => p.Value).Select(p => p.Key));
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public override string ToString() => "Rigidbody2D velocity " + velocity;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
        public override string ToString() => base.ToString() + " " + color + " " + sprite?.name;
    }

    public class AudioSource : Behaviour
    {
        // Writes the clip's name.
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[son] " + clip?.name);
    }

    /// <summary>
    /// Camera.main here is the first active, enabled camera whatever its tag, while Unity takes one
    /// tagged MainCamera.
    /// </summary>
    public class Camera : Behaviour
    {
        // The first active camera.
        public static Camera main => GameObject.all.Where(g => g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            transform.position + new Vector3((position.x - 960) / 100, (position.y - 540) / 100);
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor = 1;
        public override string ToString() => base.ToString() + " scale " + scaleFactor;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
        public override string ToString() => "CanvasGroup alpha " + alpha + (blocksRaycasts ? "" : " no raycasts");
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public override string ToString() => base.ToString() + (isTrigger ? " trigger" : "");
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(BoxCollider2D other)
        {
            Vector2 d = (Vector2)transform.position - (Vector2)other.transform.position;
            return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2;
        }

        public override string ToString() => base.ToString() + " " + size;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }
}
