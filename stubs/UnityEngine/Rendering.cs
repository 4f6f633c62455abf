// Stand-in for the Unity engine's drawing, sound, animation and physics types (not Unity):
// they keep the values set on them and draw, play or simulate nothing. A Texture2D loaded from a
// PNG keeps the image's real width and height; an AudioSource is playing for its clip's length
// (or while it loops). Only what the project calls.
using System;
using System.IO;

namespace UnityEngine
{
    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader in this stub; Unity's Shader.Find gives null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode;
    }
    public enum TextureWrapMode { Clamp = 1 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        internal static Texture2D FromFile(string file)
        {
            byte[] h = new byte[24];
            using (FileStream f = File.OpenRead(file)) f.ReadExactly(h, 0, 24);
            // PNG: width and height are the big-endian ints at bytes 16 and 20 (IHDR)
            int w = h[16] << 24 | h[17] << 16 | h[18] << 8 | h[19];
            int ht = h[20] << 24 | h[21] << 16 | h[22] << 8 | h[23];
            return new Texture2D(w, ht);
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;
        public int renderQueue = 2000;
        public Material(Shader shader) { this.shader = shader; }
        public bool SetPass(int pass) { return true; }
        /// <summary>
        /// Only _MainTex is kept in this stub; Unity's SetTexture stores a texture under any
        /// property name.
        /// </summary>
        public void SetTexture(string prop, Texture t) { if (prop == "_MainTex") mainTexture = t; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        public Vector3[] normals = new Vector3[0];
        public Color[] colors = new Color[0];
        public void RecalculateBounds() { }
    }

    public static class Graphics
    {
        public static int DrawCount;
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { DrawCount++; }
    }

    public static class GL
    {
        public const int TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1;
        public static int VertexCount;
        public static void LoadIdentity() { }
        public static void MultMatrix(Matrix4x4 m) { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void TexCoord(Vector3 v) { }
        public static void Vertex(Vector3 v) { VertexCount++; }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain shared field in this stub; Unity's Renderer.material getter hands the renderer
        /// its own copy of the material on first use.
        /// </summary>
        public Material material = new Material((Shader)null);
    }
    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The screen size is always returned here; in Unity, a camera with a targetTexture reports
        /// that texture's size.
        /// </summary>
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public RenderTexture targetTexture;
        /// <summary>
        /// Both methods return the point unchanged in this stub; Unity's versions transform it
        /// through the camera's view and projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
        public Vector3 WorldToScreenPoint(Vector3 p) { return p; }
    }

    public class Canvas : Behaviour { }

    /// The engine's picture of a UI image (the project names it UnityEngine.Sprite: its own Sprite hides it).
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, name = texture == null ? "" : texture.name }; }
    }

    public enum AudioDataLoadState { Unloaded, Loaded = 2, Failed }
    public class AudioClip : Object
    {
        public bool preloadAudioData = true;
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Loaded;
        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return true; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }
        public float length = 1;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop;
        bool mPlaying;
        float mEnd;
        /// As in Unity, a clip that doesn't loop has stopped once its length has passed.
        public bool isPlaying { get { return mPlaying && (loop || Time.time < mEnd - 1e-4f); } private set { mPlaying = value; } }
        public void Play() { isPlaying = clip != null; mEnd = Time.time + (clip != null ? clip.length : 0); }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
        public void PlayOneShot(AudioClip c, float v) { }
        public void Stop() { isPlaying = false; }
    }
    public class AudioListener : Behaviour { }

    public struct AnimatorStateInfo { }
    public class Animator : Behaviour
    {
        /// The state machine behaviours of its controller (the scene sets them): a trigger enters a
        /// state, and their OnStateEnter runs; nothing is animated.
        public StateMachineBehaviour[] behaviours = new StateMachineBehaviour[0];
        /// <summary>
        /// In this stub, every behaviour's OnStateEnter runs for any trigger name; in Unity, only
        /// the state the controller's transitions actually enter runs it.
        /// </summary>
        public void SetTrigger(string n) { foreach (StateMachineBehaviour b in behaviours) b.OnStateEnter(this, new AnimatorStateInfo(), 0); }
        public void SetBool(string n, bool v) { }
        public void SetInteger(string n, int v) { }
    }
    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
    public class Animation : Behaviour
    {
        public bool Play(string n) { return true; }
    }

    public class Rigidbody2D : Component
    {
        public float angularVelocity;
        public bool isKinematic;
        public void AddForce(Vector2 f) { }
        public void AddForceAtPosition(Vector2 f, Vector2 p) { }
    }
    public class Collider2D : Behaviour { public Vector2 offset; }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.Scale(size, transform.lossyScale)); } }
    }
    public class EdgeCollider2D : Collider2D { public Vector2[] points = new Vector2[0]; }
    public class Collision2D
    {
        public Vector2 relativeVelocity;
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute(float h) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute(int min, int max) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute { public string fileName, menuName; public int order; }
}
