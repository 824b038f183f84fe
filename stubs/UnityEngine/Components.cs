// Stand-in for Unity's UnityEngine (Unity is not on this machine): the built-in components and
// assets the scripts use. They keep their state and do no rendering, sound or animation.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    /// <summary>A box of its size around the object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public Bounds bounds { get { return new Bounds(transform.position, size); } }
    }

    public class BoxCollider2D : Collider2D { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        float playedFrom;
        public bool isPlaying { get; private set; }
        /// <summary>Seconds of game time since the clip was last started.</summary>
        public float time { get { return isPlaying ? Time.time - playedFrom : 0; } }
        public void Play() { isPlaying = true; playedFrom = Time.time; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Keeps its parameters; a trigger reads as a true bool.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters;
        public float speed = 1;
        public void SetInteger(string name, int value) { Set(name, value); }
        public int GetInteger(string name) { return parameters != null && parameters.TryGetValue(name, out object v) ? (int)v : 0; }
        public void SetTrigger(string name) { Set(name, true); }
        public bool GetBool(string name) { return parameters != null && parameters.TryGetValue(name, out object v) && (bool)v; }
        // Made on first use, so copies of a prefab do not share it.
        void Set(string name, object value) { (parameters ??= new Dictionary<string, object>())[name] = value; }
    }

    /// <summary>An orthographic camera.</summary>
    public class Camera : Behaviour
    {
        float? fixedAspect;
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return GameObject.all.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public float aspect
        {
            get { return fixedAspect ?? (float)Screen.width / Screen.height; }
            set { fixedAspect = value; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
                               c.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }
    }

    public static class Physics2D
    {
        /// <summary>Of the colliders holding the point, the one nearest the camera (lowest z),
        /// and of those the one made last.</summary>
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
        {
            return OverlapPointAll(point).Where(c => (layerMask & (1 << c.gameObject.layer)) != 0)
                .OrderBy(c => c.transform.position.z).FirstOrDefault();
        }

        public static Collider2D[] OverlapPointAll(Vector2 point)
        {
            return GameObject.all.AsEnumerable().Reverse().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider2D>())
                .Where(c => c.enabled && c.bounds.Contains(point)).ToArray();
        }
    }

    public static class Resources
    {
        /// <summary>A blank asset named by its path.</summary>
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
    }
}
