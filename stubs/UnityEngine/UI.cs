// Stand-in for the Unity engine: the UI, EventSystems and Events namespaces.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    /// <summary>Listeners run in the order added; one added while invoking waits for the next Invoke.</summary>
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> calls = new List<Delegate>();
        public void RemoveAllListeners() => calls.Clear();
    }
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveListener(UnityAction call) => calls.Remove(call);
        public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
    }
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToArray()) call(arg0); }
    }
}
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : UnityEngine.MonoBehaviour { }
    public class BaseEventData { }
    public class PointerEventData : BaseEventData
    {
        public UnityEngine.Vector2 position { get; set; }
        public UnityEngine.Camera pressEventCamera { get; set; }
    }
    public class AxisEventData : BaseEventData { }
    public class PhysicsRaycaster : UIBehaviour { }
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }
    public interface IMoveHandler : IEventSystemHandler { void OnMove(AxisEventData eventData); }
}
namespace UnityEngine.UI
{
    /// <summary>
    /// A UI element whose mesh the engine rebuilds before rendering once its text, colour or
    /// material changed: OnPopulateMesh, then ModifyMesh of each enabled BaseMeshEffect beside it.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
        static readonly HashSet<Graphic> live = new HashSet<Graphic>(ReferenceEqualityComparer.Instance);
        static Material s_DefaultMaterial;
        static Graphic() => Engine.beforeRender += RebuildDirty;

        // [SerializeField]: Instantiate copies these also for a subclass in another assembly.
        [SerializeField] Color m_Color = new Color(1, 1, 1, 1);
        [SerializeField] Material m_Material;
        bool m_Dirty = true;
        // The last rebuilt mesh. (Readonly fields, like the other per-component objects below, are
        // not copied by Instantiate: a clone gets its own.)
        internal readonly VertexHelper mesh = new VertexHelper();

        public virtual Color color { get => m_Color; set { m_Color = value; SetDirty(); } }
        // Null (or a destroyed material) reads as the shared default material.
        public virtual Material material
        {
            get
            {
                if (m_Material != null) return m_Material;
                if (s_DefaultMaterial == null) s_DefaultMaterial = new Material((Shader)null);
                return s_DefaultMaterial;
            }
            set { m_Material = value; SetDirty(); }
        }
        public RectTransform rectTransform => transform as RectTransform;
        protected virtual void OnPopulateMesh(VertexHelper vh) { }
        /// <summary>
        /// Returns the point unchanged, while Unity snaps it to pixels when the canvas is pixel
        /// perfect.
        /// </summary>
        public Vector2 PixelAdjustPoint(Vector2 point) => point;

        internal void SetDirty() { m_Dirty = true; live.Add(this); }
        void Awake() => SetDirty();
        void OnEnable() => SetDirty();
        void OnDestroy() => live.Remove(this);

        internal void Rebuild()
        {
            m_Dirty = false;
            mesh.Clear();
            OnPopulateMesh(mesh);
            foreach (BaseMeshEffect effect in gameObject.GetComponents<BaseMeshEffect>())
                if (effect.enabled) effect.ModifyMesh(mesh);
        }

        static void RebuildDirty()
        {
            foreach (Graphic g in live.ToArray())
            {
                if (g == null) { live.Remove(g); continue; }
                if (!g.m_Dirty || !g.enabled || !g.gameObject.activeInHierarchy) continue;
                try { g.Rebuild(); }
                catch (Exception e) { Debug.LogError(e); }
            }
        }
    }
    public abstract class MaskableGraphic : Graphic { }
    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        public UnityEngine.Sprite sprite { get => m_Sprite; set { m_Sprite = value; SetDirty(); } }
    }
    public class RawImage : MaskableGraphic
    {
        [SerializeField] Rect m_UVRect = new Rect(0, 0, 1, 1);
        public UnityEngine.Rect uvRect { get => m_UVRect; set { m_UVRect = value; SetDirty(); } }
    }
    /// <summary>Text laid out by the monospace TextGenerator: a quad per character.</summary>
    public class Text : MaskableGraphic
    {
        static Font s_DefaultFont;
        [SerializeField] string m_Text = "";
        readonly TextGenerator m_Generator = new TextGenerator();

        public UnityEngine.Font font
        {
            // Always returns one shared default Font and has no setter, while Unity's Text.font
            // returns the font assigned to the component and can be set.
            get
            {
                if (s_DefaultFont == null) s_DefaultFont = new Font();
                return s_DefaultFont;
            }
        }
        public virtual string text
        {
            get => m_Text;
            set { if (m_Text != (value ?? "")) { m_Text = value ?? ""; SetDirty(); } }
        }
        /// <summary>
        /// Fixed at 14 with no setter, while Unity's fontSize is settable.
        /// </summary>
        public int fontSize { get; } = 14;
        public UnityEngine.FontStyle fontStyle { get; }
        // Monospace estimate: each character is half the font size wide.
        public virtual float preferredWidth => m_Text.Split('\n').Max(line => line.Length) * fontSize / 2f;
        // The lines it takes wrapped at the rect's width, fontSize each.
        public virtual float preferredHeight
        {
            get
            {
                int perLine = Math.Max(1, (int)(rectTransform.rect.width / (fontSize / 2f)));
                return m_Text.Split('\n').Sum(line => Math.Max(1, (line.Length + perLine - 1) / perLine)) * fontSize;
            }
        }
        public bool supportRichText { get; } = true;
        public TextAnchor alignment { get; } = TextAnchor.UpperLeft;
        public float pixelsPerUnit { get; } = 1;
        public TextGenerator cachedTextGenerator => m_Generator;
        public TextGenerationSettings GetGenerationSettings(Vector2 extents) =>
            new TextGenerationSettings { fontSize = fontSize, generationExtents = extents, pivot = rectTransform.pivot };
        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            string name = anchor.ToString();
            return new Vector2(name.EndsWith("Left") ? 0 : name.EndsWith("Center") ? 0.5f : 1,
                               name.StartsWith("Upper") ? 1 : name.StartsWith("Middle") ? 0.5f : 0);
        }
        protected bool m_DisableFontTextureRebuiltCallback;

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            cachedTextGenerator.Populate(text, GetGenerationSettings(rectTransform.rect.size));
            IList<UIVertex> verts = cachedTextGenerator.verts;
            var quad = new UIVertex[4];
            // A quad per character; the generator's closing quad at the caret is dropped.
            for (int i = 0; i + 4 < verts.Count; i += 4)
            {
                for (int j = 0; j < 4; j++) { quad[j] = verts[i + j]; quad[j].color = color; }
                toFill.AddUIVertexQuad(quad);
            }
        }
    }
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UnityEngine.EventSystems.UIBehaviour { }
    public class Button : Selectable, UnityEngine.EventSystems.IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
        /// <summary>
        /// Invokes onClick for any click, while Unity only does so for the left button on an
        /// active, interactable button.
        /// </summary>
        public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData) => onClick.Invoke();
    }
    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
    /// <summary>
    /// Reports, after each frame's LateUpdate in which content.anchoredPosition changed, the
    /// normalized position: per axis 0..1 from how far the content has moved of how far it can
    /// move inside the viewport (x: 0 left edges aligned; y: 1 top edges aligned); 0 when it
    /// cannot move.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UnityEngine.EventSystems.UIBehaviour
    {
        public class ScrollRectEvent : UnityEngine.Events.UnityEvent<UnityEngine.Vector2> { }
        RectTransform m_PrevContent;
        Vector2 m_PrevPosition;

        [field: SerializeField] public UnityEngine.RectTransform content { get; set; }
        // Unset, the ScrollRect's own RectTransform is the viewport.
        [field: SerializeField] public UnityEngine.RectTransform viewport { get; set; }
        public ScrollRectEvent onValueChanged { get; } = new ScrollRectEvent();

        /// <summary>
        /// Only reports movement made by other code: unlike Unity's ScrollRect, this stub never
        /// drags, scrolls, clamps or moves the content itself.
        /// </summary>
        void LateUpdate()
        {
            if (content == null) return;
            Vector2 position = content.anchoredPosition;
            bool moved = ReferenceEquals(content, m_PrevContent) && position != m_PrevPosition;
            m_PrevContent = content;
            m_PrevPosition = position;
            if (moved) onValueChanged.Invoke(NormalizedPosition());
        }

        Vector2 NormalizedPosition()
        {
            Rect view = WorldRect(viewport != null ? viewport : transform as RectTransform), c = WorldRect(content);
            return new Vector2(Fraction(view.xMin - c.xMin, c.width - view.width), Fraction(view.yMin - c.yMin, c.height - view.height));
        }
        static float Fraction(float moved, float room) => room > 0.001f ? moved / room : 0;
        static Rect WorldRect(RectTransform rt)
        {
            var corners = new Vector3[4];
            rt.GetWorldCorners(corners); // bottom-left, top-left, top-right, bottom-right
            return new Rect(corners[0].x, corners[0].y, corners[2].x - corners[0].x, corners[2].y - corners[0].y);
        }
    }
    [RequireComponent(typeof(RectTransform))]
    public class Mask : UnityEngine.EventSystems.UIBehaviour { }
    public class GraphicRaycaster : UnityEngine.EventSystems.UIBehaviour { }
    /// <summary>A mesh being built: vertices and triangle indices.</summary>
    public class VertexHelper
    {
        internal readonly List<UIVertex> vertices = new List<UIVertex>();
        internal readonly List<int> indices = new List<int>();
        public void Clear() { vertices.Clear(); indices.Clear(); }
        public int currentVertCount => vertices.Count;
        public void PopulateUIVertex(ref UnityEngine.UIVertex vertex, int i) => vertex = vertices[i];
        public void SetUIVertex(UnityEngine.UIVertex vertex, int i) => vertices[i] = vertex;
        // Two triangles, 0-1-2 and 2-3-0.
        public void AddUIVertexQuad(UnityEngine.UIVertex[] verts)
        {
            int first = vertices.Count;
            vertices.AddRange(verts.Take(4));
            indices.AddRange(new[] { first, first + 1, first + 2, first + 2, first + 3, first });
        }
    }
    /// <summary>Changes the mesh of the Graphic on its GameObject; switching it on or off rebuilds that mesh.</summary>
    public abstract class BaseMeshEffect : UnityEngine.EventSystems.UIBehaviour
    {
        /// <summary>
        /// An empty body, while Unity's version fills a VertexHelper from the mesh, calls
        /// ModifyMesh(VertexHelper) and writes the result back.
        /// </summary>
        public virtual void ModifyMesh(UnityEngine.Mesh mesh) { }
        public abstract void ModifyMesh(VertexHelper vh);
        void OnEnable() => MarkGraphic();
        void OnDisable() => MarkGraphic();
        void MarkGraphic()
        {
            Graphic graphic = GetComponent<Graphic>();
            if (graphic != null) graphic.SetDirty();
        }
    }
}
