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
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode;
        public FilterMode filterMode;
    }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        internal static Texture2D FromFile(string file)
        {
            byte[] h = new byte[24];
            using (FileStream f = File.OpenRead(file)) f.ReadExactly(h, 0, 24);
            // PNG: width and height are the big-endian ints at bytes 16 and 20 (IHDR)
            int w = h[16] << 24 | h[17] << 16 | h[18] << 8 | h[19];
            int ht = h[20] << 24 | h[21] << 16 | h[22] << 8 | h[23];
            return new Texture2D(w, ht);
        }
        public void SetPixel(int x, int y, Color c) { }
        public Color GetPixel(int x, int y) { return Color.clear; }
        public void Apply() { }
        public bool LoadImage(byte[] data) { return true; }
        public byte[] EncodeToPNG() { return new byte[0]; }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }
        public static RenderTexture active;
    }

    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;
        public Color color = Color.white;
        public int renderQueue = 2000;
        public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue; }
        public bool SetPass(int pass) { return true; }
        public void SetTexture(string prop, Texture t) { if (prop == "_MainTex") mainTexture = t; }
        public void SetColor(string prop, Color c) { if (prop == "_Color") color = c; }
        public void SetFloat(string prop, float f) { }
        public void SetVector(string prop, Vector4 v) { }
        public void SetTextureOffset(string prop, Vector2 offset) { mainTextureOffset = offset; }
        public void SetTextureScale(string prop, Vector2 scale) { mainTextureScale = scale; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        public Vector3[] normals = new Vector3[0];
        public Color[] colors = new Color[0];
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; }
    }

    public static class Graphics
    {
        public static int DrawCount;
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { DrawCount++; }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { DrawCount++; }
        public static void Blit(Texture source, RenderTexture dest) { }
    }

    public static class GL
    {
        public const int TRIANGLES = 4, TRIANGLE_STRIP = 5, QUADS = 7, LINES = 1;
        public static int VertexCount;
        public static void LoadIdentity() { }
        public static void LoadOrtho() { }
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void MultMatrix(Matrix4x4 m) { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void TexCoord(Vector3 v) { }
        public static void TexCoord2(float x, float y) { }
        public static void Vertex(Vector3 v) { VertexCount++; }
        public static void Vertex3(float x, float y, float z) { VertexCount++; }
        public static void Clear(bool depth, bool color, Color c) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material((Shader)null);
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return new[] { material }; } }
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool isVisible { get { return enabled; } }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; public bool flipX, flipY; }
    public class MeshFilter : Component { public Mesh mesh; public Mesh sharedMesh { get { return mesh; } set { mesh = value; } } }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public class Camera : Behaviour
    {
        public static Camera main { get { return FindObjectOfType<Camera>(); } }
        public float orthographicSize = 5;
        public bool orthographic = true;
        public float aspect { get { return (float)pixelWidth / pixelHeight; } }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public Rect rect = new Rect(0, 0, 1, 1);
        public Color backgroundColor;
        public CameraClearFlags clearFlags;
        public RenderTexture targetTexture;
        public int cullingMask = -1;
        public float depth;
        public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
        public Vector3 WorldToScreenPoint(Vector3 p) { return p; }
        public void Render() { }
    }

    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public float scaleFactor = 1;
        public int sortingOrder;
        public bool overrideSorting;
        public static void ForceUpdateCanvases() { }
    }
    public class CanvasGroup : Behaviour { public float alpha = 1; public bool interactable = true, blocksRaycasts = true; }
    public class CanvasRenderer : Component { public void SetAlpha(float a) { } }

    /// The engine's picture of a UI image (the project names it UnityEngine.Sprite: its own Sprite hides it).
    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, name = texture == null ? "" : texture.name }; }
    }

    public enum AudioDataLoadState { Unloaded, Loading, Loaded, Failed }
    public class AudioClip : Object
    {
        public bool preloadAudioData = true;
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Loaded;
        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return true; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }
        public float length = 1;
        public int samples = 44100, channels = 1, frequency = 44100;
    }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1, time;
        public bool loop, mute, playOnAwake = true, ignoreListenerVolume;
        bool mPlaying;
        float mEnd;
        /// As in Unity, a clip that doesn't loop has stopped once its length has passed.
        public bool isPlaying { get { return mPlaying && (loop || Time.time < mEnd - 1e-4f); } private set { mPlaying = value; } }
        public int priority = 128;
        public void Play() { isPlaying = clip != null; mEnd = Time.time + (clip != null ? clip.length : 0); }
        public void PlayDelayed(float d) { Play(); }
        public void PlayOneShot(AudioClip c) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
        public void PlayOneShot(AudioClip c, float v) { }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = clip != null; }
    }
    public class AudioListener : Behaviour { public static float volume = 1; public static bool pause; }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; set; }
        public float length { get; set; }
        public int shortNameHash { get; set; }
        public bool IsName(string n) { return false; }
    }
    public class Animator : Behaviour
    {
        public float speed = 1;
        public RuntimeAnimatorController runtimeAnimatorController;
        public void SetTrigger(string n) { }
        public void ResetTrigger(string n) { }
        public void SetBool(string n, bool v) { }
        public bool GetBool(string n) { return false; }
        public void SetInteger(string n, int v) { }
        public void SetFloat(string n, float v) { }
        public void Play(string state) { }
        public void Play(string state, int layer, float time) { }
        public void Rebind() { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo(); }
    }
    public class RuntimeAnimatorController : Object { }
    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
    public class Animation : Behaviour
    {
        public bool isPlaying;
        public bool Play() { return true; }
        public bool Play(string n) { return true; }
        public void Stop() { }
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    public enum ForceMode2D { Force, Impulse }
    public class Rigidbody2D : Component
    {
        public Vector2 velocity, position;
        public float angularVelocity, gravityScale = 1, mass = 1, rotation;
        public bool isKinematic, simulated = true;
        public RigidbodyType2D bodyType;
        public void AddForce(Vector2 f) { }
        public void AddForce(Vector2 f, ForceMode2D mode) { }
        public void AddTorque(float t) { }
        public void AddForceAtPosition(Vector2 f, Vector2 p) { }
        public void MovePosition(Vector2 p) { position = p; }
    }
    public class Collider2D : Behaviour { public bool isTrigger; public Vector2 offset; }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, Vector3.Scale(size, transform.lossyScale)); } }
    }
    public class EdgeCollider2D : Collider2D { public Vector2[] points = new Vector2[0]; }
    public class Collision2D
    {
        public GameObject gameObject;
        public Collider2D collider;
        public Vector2 relativeVelocity;
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float h) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int min, int max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { public MultilineAttribute() { } public MultilineAttribute(int l) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } public RequireComponent(Type a, Type b) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute { public string fileName, menuName; public int order; }
}
