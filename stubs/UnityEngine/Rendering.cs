// Stand-in for the Unity engine: cameras, canvases, textures, materials, meshes, renderers, fonts, colliders, audio and animation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
        Rect? m_PixelRect;
        // The scene sets it (the host's part); 60 until then.
        public float fieldOfView { get; set; } = 60f;
        public float aspect { get { Rect r = pixelRect; return r.height > 0 ? r.width / r.height : 1f; } }
        public float depth { get; set; }
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        // The whole screen until set.
        public Rect pixelRect { get => m_PixelRect ?? new Rect(0, 0, Screen.width, Screen.height); set => m_PixelRect = value; }
        public RenderTexture targetTexture { get; set; }
        public void Render() { } // nothing is drawn
        // Perspective ray from the camera's position through a pixel of pixelRect (origin bottom-left).
        public Ray ScreenPointToRay(Vector3 pos)
        {
            Rect r = pixelRect;
            float nx = r.width > 0 ? (pos.x - r.x) / r.width * 2 - 1 : 0;
            float ny = r.height > 0 ? (pos.y - r.y) / r.height * 2 - 1 : 0;
            float tan = MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            Vector3 dir = transform.rotation * new Vector3(nx * tan * aspect, ny * tan, 1);
            return new Ray(transform.position, dir);
        }
    }
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
        public bool overrideSorting { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }
    public sealed class CanvasGroup : Behaviour { public float alpha { get; set; } = 1f; }
    // The game's layers are named "1".."11": a numeric name is its own id, any other name is 0.
    public struct SortingLayer { public static int NameToID(string name) => int.TryParse(name, out int id) ? id : 0; }
    public enum FilterMode { Point, Bilinear }
    public enum TextureFormat { Alpha8, ARGB32, RGBA32 }
    public enum RenderTextureFormat { ARGB32 }
    public class Texture : Object
    {
        // Pixel store, w * h, row 0 at the bottom.
        internal int w, h;
        internal Color[] pixels = new Color[0];
        internal void Allocate(int width, int height) { w = Math.Max(0, width); h = Math.Max(0, height); pixels = new Color[w * h]; }
        public virtual int width => w;
        public virtual int height => h;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }
    public sealed class Texture2D : Texture
    {
        readonly TextureFormat format;
        // New textures are cleared to (0, 0, 0, 0).
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { format = textureFormat; Allocate(width, height); }
        // Out-of-range coordinates wrap around (repeat), like a new texture's wrap mode.
        public Color GetPixel(int x, int y) => w == 0 || h == 0 ? default : pixels[Wrap(y, h) * w + Wrap(x, w)];
        static int Wrap(int v, int n) => ((v % n) + n) % n;
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[Math.Max(0, blockWidth) * Math.Max(0, blockHeight)];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) block[j * blockWidth + i] = GetPixel(x + i, y + j);
            return block;
        }
        // Out-of-range pixels are ignored. Stored as the format holds it: 8 bits a channel, Alpha8 keeps alpha only.
        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= w || y >= h) return;
            Color c = (Color32)color;
            pixels[y * w + x] = format == TextureFormat.Alpha8 ? new Color(0, 0, 0, c.a) : c;
        }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            if (colors == null || colors.Length < blockWidth * blockHeight) return;
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        public void Apply() { } // pixels are already live
        // Copies from RenderTexture.active (nothing renders, so it holds what it was cleared to);
        // with no active texture the screen reads as cleared too.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture rt = RenderTexture.active;
            int sx = (int)source.x, sy = (int)source.y, sw = (int)source.width, sh = (int)source.height;
            for (int j = 0; j < sh; j++)
                for (int i = 0; i < sw; i++)
                {
                    int px = sx + i, py = sy + j;
                    bool inside = rt != null && px >= 0 && py >= 0 && px < rt.w && py < rt.h;
                    SetPixel(destX + i, destY + j, inside ? rt.pixels[py * rt.w + px] : default);
                }
        }
        // PNG rows run top to bottom, texture rows bottom to top.
        public byte[] EncodeToPNG()
        {
            var png = BigGustave.PngBuilder.Create(Math.Max(1, w), Math.Max(1, h), true);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    Color32 c = pixels[y * w + x];
                    png.SetPixel(new BigGustave.Pixel(c.r, c.g, c.b, c.a, false), x, h - 1 - y);
                }
            using var stream = new MemoryStream();
            png.Save(stream);
            return stream.ToArray();
        }
        // An RGBA32 texture holding a decoded PNG (for WWW.texture and bundle .png entries).
        internal static Texture2D FromPNG(byte[] data)
        {
            var png = BigGustave.Png.Open(data, (BigGustave.IChunkVisitor)null);
            var tex = new Texture2D(png.Width, png.Height, TextureFormat.RGBA32, false);
            for (int y = 0; y < png.Height; y++)
                for (int x = 0; x < png.Width; x++)
                {
                    BigGustave.Pixel p = png.GetPixel(x, y);
                    tex.pixels[(png.Height - 1 - y) * tex.w + x] = new Color32(p.R, p.G, p.B, p.A);
                }
            return tex;
        }
    }
    public class RenderTexture : Texture
    {
        // A pixel store cleared to (0, 0, 0, 0); nothing renders into it.
        public RenderTexture(int width, int height, int depth) => Allocate(width, height);
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) => this.format = format;
        public static RenderTexture active { get; set; }
        public RenderTextureFormat format { get; private set; } = RenderTextureFormat.ARGB32;
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) => new RenderTexture(width, height, depthBuffer) { format = format };
        public static void ReleaseTemporary(RenderTexture temp) { }
    }
    // Holds the properties set on it by name; a name never set reads back as the default value.
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Material(Shader shader) => this.shader = shader;
        public Shader shader { get; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Color GetColor(string name) => colors.TryGetValue(name, out Color v) ? v : default;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0f;
        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture v) ? v : null;
        public void SetColor(string name, Color value) => colors[name] = value;
        public void SetFloat(string name, float value) => floats[name] = value;
        public void SetTexture(string name, Texture value) => textures[name] = value;
    }
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> cache = new Dictionary<string, Shader>();
        // One Shader per name, made on first use.
        public static Shader Find(string name)
        {
            if (name == null) return null;
            if (!cache.TryGetValue(name, out Shader s) || s == null) cache[name] = s = new Shader { name = name };
            return s;
        }
    }
    public sealed class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
    }
    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        int[] m_Triangles = new int[0];
        Vector2[] m_Uv = new Vector2[0];
        public UnityEngine.Rendering.IndexFormat indexFormat { get; set; }
        // Getters and setters copy, like the engine's.
        public Vector3[] vertices { get => (Vector3[])m_Vertices.Clone(); set => m_Vertices = (Vector3[])value?.Clone() ?? new Vector3[0]; }
        public int[] triangles { get => (int[])m_Triangles.Clone(); set => m_Triangles = (int[])value?.Clone() ?? new int[0]; }
        public Vector2[] uv { get => (Vector2[])m_Uv.Clone(); set => m_Uv = (Vector2[])value?.Clone() ?? new Vector2[0]; }
        public void Clear() { m_Vertices = new Vector3[0]; m_Triangles = new int[0]; m_Uv = new Vector2[0]; }
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }
    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;
        // A filter without a mesh makes an empty one on first read.
        public Mesh mesh { get => m_Mesh ??= new Mesh(); set => m_Mesh = value; }
    }
    // Nothing is drawn, so an active renderer counts as seen while an enabled camera is active: each
    // frame before drawing, its object's scripts get OnBecameVisible when it turns seen, OnBecameInvisible
    // when it stops.
    public class Renderer : Component
    {
        static Renderer() => Engine.beforeRender += SendVisibility;
        [NonSerialized] bool visible;
        static void SendVisibility()
        {
            GameObject[] all = GameObject.GetAll();
            bool camera = all.Any(go => go.activeInHierarchy && go.GetComponents<Camera>().Any(c => c.enabled));
            foreach (Renderer r in all.SelectMany(go => go.GetComponents<Renderer>()))
            {
                if (r.visible == (camera && r.gameObject.activeInHierarchy)) continue;
                r.visible = !r.visible;
                foreach (MonoBehaviour mb in r.gameObject.GetComponents<MonoBehaviour>())
                    mb.Send(r.visible ? "OnBecameVisible" : "OnBecameInvisible");
            }
        }
        public Material material { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public bool receiveShadows { get; set; } = true;
        public UnityEngine.Rendering.ShadowCastingMode shadowCastingMode { get; set; } = UnityEngine.Rendering.ShadowCastingMode.On;
    }
    public class MeshRenderer : Renderer { }
    public sealed class SpriteRenderer : Renderer { public Sprite sprite { get; internal set; } }
    public sealed class SpriteMask : Renderer
    {
        public bool isCustomRangeActive { get; set; }
        public int frontSortingLayerID { get; set; }
        public int frontSortingOrder { get; set; }
        public int backSortingLayerID { get; set; }
        public int backSortingOrder { get; set; }
    }
    public struct LOD
    {
        internal float screenRelativeTransitionHeight;
        internal Renderer[] renderers;
        public LOD(float screenRelativeTransitionHeight, Renderer[] renderers) { this.screenRelativeTransitionHeight = screenRelativeTransitionHeight; this.renderers = renderers; }
    }
    public class LODGroup : Component
    {
        internal LOD[] lods = new LOD[0];
        public void SetLODs(LOD[] lods) => this.lods = (LOD[])lods?.Clone() ?? new LOD[0];
    }
    public sealed class Sprite : Object
    {
        internal Texture2D texture { get; private set; }
        internal Rect rect { get; private set; }
        internal Vector2 pivot { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, pivot = pivot };
    }
    public sealed class Font : Object
    {
        // Plain monospace metric shared with TextGenerator: half the size, rounded, at least 1.
        internal static int Advance(int size) => Math.Max(1, (int)Math.Round(size / 2f, MidpointRounding.AwayFromZero));
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { info = new CharacterInfo { advance = Advance(size) }; return true; }
    }
    public struct CharacterInfo { public int advance { get; internal set; } }
    // Monospace layout: one quad per character of the string, '\n' included (zero width, ending its
    // line), plus a closing zero-width quad at the caret, as the UI mesh builders drop the last one.
    // Cells are Font.Advance(fontSize) wide; lines are fontSize apart from the top-left corner of the
    // extents (placed around settings.pivot); a glyph quad fills the top of its line, leaving a gap of
    // fontSize/5 (at least 1) below it so each line's glyphs sit strictly below the previous line's.
    public sealed class TextGenerator
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_Verts.Clear();
            int size = Math.Max(1, settings.fontSize), adv = Font.Advance(size);
            float glyph = size - Math.Max(1, size / 5);
            float left = -settings.pivot.x * settings.generationExtents.x;
            float x = left, top = (1 - settings.pivot.y) * settings.generationExtents.y;
            foreach (char c in str ?? "")
            {
                bool newLine = c == '\n';
                AddQuad(x, top, newLine ? 0 : adv, glyph);
                if (newLine) { x = left; top -= size; } else x += adv;
            }
            AddQuad(x, top, 0, glyph);
            return true;
        }
        // Corners in the order top-left, top-right, bottom-right, bottom-left.
        void AddQuad(float x, float top, float width, float height)
        {
            var white = new Color32(255, 255, 255, 255);
            m_Verts.Add(new UIVertex { position = new Vector3(x, top, 0), color = white, uv0 = new Vector2(0, 1) });
            m_Verts.Add(new UIVertex { position = new Vector3(x + width, top, 0), color = white, uv0 = new Vector2(1, 1) });
            m_Verts.Add(new UIVertex { position = new Vector3(x + width, top - height, 0), color = white, uv0 = new Vector2(1, 0) });
            m_Verts.Add(new UIVertex { position = new Vector3(x, top - height, 0), color = white, uv0 = new Vector2(0, 0) });
        }
        public IList<UIVertex> verts => m_Verts;
    }
    // Filled by Text.GetGenerationSettings (UI.cs).
    public struct TextGenerationSettings
    {
        internal int fontSize;
        internal Vector2 generationExtents;
        internal Vector2 pivot;
    }
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;
    }

    // ---------------- physics ----------------
    public class Collider : Component { public bool enabled { get; set; } = true; }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;
    }
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        internal float lengthSeconds; // set by the asset loader
        public float length => lengthSeconds;
    }
    // No sound is made; the play state follows game time (Time.time).
    public sealed class AudioSource : Behaviour
    {
        float m_Volume = 1f, startTime, pausedAt = -1;
        bool playing;
        public AudioClip clip { get; set; }
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        public bool loop { get; set; }
        // From Play until Stop/Pause, or for a one-shot until the clip's length has passed.
        public bool isPlaying => playing && clip != null && (loop || Time.time < startTime + clip.length);
        // Resumes after Pause, otherwise starts from the beginning.
        public void Play() { startTime = pausedAt >= 0 ? Time.time - pausedAt : Time.time; pausedAt = -1; playing = clip != null; }
        public void Pause() { if (isPlaying) { pausedAt = Time.time - startTime; playing = false; } }
        public void Stop() { playing = false; pausedAt = -1; }
    }
    public sealed class AnimationState { public float normalizedTime { get; set; } }
    // The stand-in has no animation clips: it keeps only whether one plays (from Play or CrossFade until Stop).
    public sealed class Animation : Behaviour
    {
        bool playing;
        public bool isPlaying => playing;
        public bool Play() => playing = true;
        public bool Play(string animation) => playing = true;
        public void Stop() => playing = false;
        public void CrossFade(string animation) => playing = true;
        public AnimationState PlayQueued(string animation) => new AnimationState();
    }

}
namespace UnityEngine { public enum FontStyle { } }
namespace UnityEngine.Rendering { public enum ShadowCastingMode { Off, On } public enum IndexFormat { UInt16, UInt32 } }
