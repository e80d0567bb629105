// Stand-in for the Unity engine: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform, RectTransform).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_Name;
        internal bool destroyed;

        public string name
        {
            get => this is Component c && c.m_GameObject is GameObject go ? go.name : m_Name;
            set { if (this is Component c && c.m_GameObject is GameObject go) go.name = value; else m_Name = value; }
        }
        public HideFlags hideFlags { get; set; }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.DestroyLater(obj, t); }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }
        // There is one scene and it is never unloaded, so every object already survives.
        public static void DontDestroyOnLoad(Object target) { }
        public static Object Instantiate(Object original) => Clone(original, null);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null);

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object x, Object y) => IsNull(x) ? IsNull(y) : ReferenceEquals(x, y);
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object exists) => !IsNull(exists);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        internal virtual void DestroyNow() { destroyed = true; }

        static Object Clone(Object original, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.CloneInto(parent);
            if (original is Component c)
            {
                GameObject copy = c.gameObject.CloneInto(parent);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            Object o = (Object)original.MemberwiseClone();
            o.destroyed = false;
            return o;
        }
    }
    /// <summary>
    /// This enum has only one member, and its value here is 0. Unity's HideFlags also has None as 0
    /// and several other flags, and HideAndDontSave is a combination of them.
    /// </summary>
    public enum HideFlags { HideAndDontSave }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public Transform transform => m_GameObject?.transform;
        public GameObject gameObject => m_GameObject;
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();

        internal virtual void OnBecameActive() { }
        internal virtual void OnBecameInactive() { }
        internal virtual void BeforeDestroy() { }

        internal override void DestroyNow()
        {
            // Destroying a Transform is ignored here without any message, while Unity logs an
            // error for it.
            if (destroyed || this is Transform) return;
            BeforeDestroy();
            m_GameObject?.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_GameObject != null && m_GameObject.activeInHierarchy)
                {
                    if (value) OnBecameActive(); else OnBecameInactive();
                }
            }
        }
    }

    /// <summary>
    /// Messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy) are found by name
    /// on the script's class or its bases and called like the engine does; an exception in one is
    /// logged and the frame goes on.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal sealed class InvokeEntry
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float next, rate;
        }

        static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        bool awoken, onEnableCalled;
        internal bool started;

        internal bool CanRun => !destroyed && enabled && awoken && m_GameObject.activeInHierarchy;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            Engine.coroutines.Add(co);
            co.Step();
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopCoroutine(string methodName) => StopWhere(c => c.methodName == methodName);
        public void StopAllCoroutines() => StopWhere(c => true);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new InvokeEntry { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(e => e.owner == this && e.method == methodName);
        public bool IsInvoking(string methodName) => Engine.invokes.Exists(e => e.owner == this && e.method == methodName);

        void StopWhere(Func<Coroutine, bool> match)
        {
            foreach (Coroutine c in Engine.coroutines)
                if (ReferenceEquals(c.owner, this) && match(c)) c.done = true;
        }

        internal override void OnBecameActive()
        {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (enabled && !onEnableCalled && !destroyed && m_GameObject.activeInHierarchy)
            {
                onEnableCalled = true;
                Send("OnEnable");
            }
        }

        internal override void OnBecameInactive()
        {
            if (onEnableCalled) { onEnableCalled = false; Send("OnDisable"); }
            if (!m_GameObject.activeInHierarchy) StopAllCoroutines();
        }

        internal override void BeforeDestroy()
        {
            OnBecameInactive();
            if (awoken) Send("OnDestroy");
            StopAllCoroutines();
            Engine.invokes.RemoveAll(e => e.owner == this);
        }

        internal void DoStart()
        {
            started = true;
            if (Send("Start") is IEnumerator routine) StartCoroutine(routine);
        }

        internal object Send(string message)
        {
            MethodInfo m = FindMessage(GetType(), message);
            if (m == null) return null;
            try { return m.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); }
            return null;
        }

        static MethodInfo FindMessage(Type type, string message)
        {
            lock (s_Messages)
            {
                if (s_Messages.TryGetValue((type, message), out MethodInfo found)) return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    found = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                s_Messages[(type, message)] = found;
                return found;
            }
        }
    }

    public sealed class GameObject : Object
    {
        static readonly List<GameObject> s_All = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        Transform m_Transform;
        bool m_ActiveSelf = true, m_InScene, m_ActiveKnown;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            m_InScene = inScene;
            m_Transform = new Transform();
            Attach(m_Transform);
            if (inScene) { s_All.Add(this); m_ActiveKnown = true; }
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy =>
            m_InScene && !destroyed && m_ActiveSelf && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshActive();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform)) return ToRectTransform();
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.requiredType) == null) AddComponent(req.requiredType);
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (m_ActiveKnown) c.OnBecameActive();
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent(typeof(T)) is Component c) return (T)(object)c;
            return default(T);
        }
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        internal T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.components.OfType<T>());
            foreach (Transform child in go.m_Transform.children.ToArray()) Collect(child.gameObject, includeInactive, found);
        }

        /// <summary>
        /// A name containing '/' is matched here as one whole name, while Unity treats it as a path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => s_All.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

        // Every live (not destroyed) GameObject, in creation order; a snapshot.
        internal static GameObject[] GetAll() => s_All.ToArray();

        // A prefab asset: a GameObject with a RectTransform that lives outside the scene (no
        // messages, not found by Find) until Instantiate clones it into the scene. Each line of its
        // text names an engine component on it ("Animation") or on a child ("model: MeshRenderer").
        internal static GameObject CreatePrefab(string name, string text)
        {
            GameObject go = new GameObject(name, false);
            go.ToRectTransform();
            foreach (string line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                int colon = line.IndexOf(':');
                GameObject on = go;
                if (colon >= 0)
                {
                    string child = line.Substring(0, colon).Trim();
                    on = go.transform.Find(child)?.gameObject;
                    if (on == null)
                    {
                        on = new GameObject(child, false);
                        on.m_Transform.AttachTo(go.m_Transform);
                    }
                }
                on.AddComponent(typeof(GameObject).Assembly.GetType("UnityEngine." + line.Substring(colon + 1).Trim(), true));
            }
            return go;
        }

        Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        void Attach(Component c)
        {
            c.m_GameObject = this;
            components.Add(c);
        }

        // The engine turns an object's Transform into a RectTransform when a UI component needs one.
        RectTransform ToRectTransform()
        {
            if (m_Transform is RectTransform existing) return existing;
            Transform old = m_Transform;
            RectTransform rt = new RectTransform();
            rt.m_GameObject = this;
            components[components.IndexOf(old)] = rt;
            m_Transform = rt;
            rt.TakeOver(old);
            old.destroyed = true;
            return rt;
        }

        // Calls OnEnable/OnDisable (and a first Awake) on the scripts of this subtree whose
        // activeInHierarchy changed.
        internal void RefreshActive()
        {
            bool now = activeInHierarchy;
            if (now != m_ActiveKnown)
            {
                m_ActiveKnown = now;
                foreach (Component c in components.ToArray())
                {
                    if (now) c.OnBecameActive(); else c.OnBecameInactive();
                }
            }
            foreach (Transform child in m_Transform.children.ToArray()) child.gameObject.RefreshActive();
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in m_Transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in components.ToArray()) c.DestroyNow();
            m_Transform.Detach();
            s_All.Remove(this);
            m_Transform.destroyed = true;
            destroyed = true;
        }

        internal GameObject CloneInto(Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(this, map);
            copy.name = name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            // Awake and OnEnable run once the copy is complete, as in the engine.
            if (parent != null) copy.m_Transform.SetParent(parent, false); else copy.RefreshActive();
            return copy;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { layer = source.layer, isStatic = source.isStatic, m_ActiveSelf = source.m_ActiveSelf };
            copy.m_ActiveKnown = false;
            map[source] = copy;
            if (source.m_Transform is RectTransform) copy.ToRectTransform();
            map[source.m_Transform] = copy.m_Transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.m_Transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.m_Transform.AttachTo(copy.m_Transform);
            }
            return copy;
        }

        // Copies what the engine would serialise: every field of the engine's own components, the
        // public and [SerializeField] fields of scripts. References into the cloned tree are remapped.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform ft) { ((Transform)to).CopyLocal(ft); return; }
            if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            bool engineType = from.GetType().Assembly == typeof(Component).Assembly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialised = engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (!serialised || f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    object v = f.GetValue(from);
                    // A UnityEvent field gets a fresh, empty event here. Unity would copy the
                    // event's serialised (persistent) listeners to the clone, though not listeners
                    // added at run time.
                    if (v is Events.UnityEventBase) v = Activator.CreateInstance(v.GetType());
                    else if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
                    // Arrays, lists and other plain objects are shared here between the original
                    // and the copy. In Unity, the copy gets its own serialised copy of them.
                    f.SetValue(to, v);
                }
            }
        }
    }

    public class Transform : Component
    {
        Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        public Vector3 position
        {
            get => m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition);
            set => localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value);
        }
        public Vector3 localPosition { get => GetLocalPosition(); set => SetLocalPosition(value); }
        public Quaternion rotation
        {
            get => m_Parent == null ? m_LocalRotation : Quaternion.Multiply(m_Parent.rotation, m_LocalRotation);
            set => m_LocalRotation = m_Parent == null ? value : Quaternion.Multiply(Quaternion.Inverse(m_Parent.rotation), value);
        }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value; }
        public Vector3 localEulerAngles { get => m_LocalRotation.eulerAngles; set => m_LocalRotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
        public Transform parent { get => m_Parent; set => SetParent(value, true); }
        public int childCount => children.Count;

        internal Vector3 lossyScale => m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale);

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent) return;
            Vector3 worldPosition = position, scale = lossyScale;
            Quaternion worldRotation = rotation;
            Detach();
            m_Parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            gameObject.RefreshActive();
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Transform GetChild(int index) => children[index];
        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = localPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
            return m_Parent == null ? p : m_Parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
            Vector3 d = Quaternion.Inverse(m_LocalRotation) * (p - localPosition);
            return new Vector3(Div(d.x, m_LocalScale.x), Div(d.y, m_LocalScale.y), Div(d.z, m_LocalScale.z));
        }

        /// <summary>
        /// A root object always gives 0 here, and SetSiblingIndex leaves a root where it is. Unity
        /// keeps an order among a scene's root objects too.
        /// </summary>
        public int GetSiblingIndex() => m_Parent == null ? 0 : m_Parent.children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            if (m_Parent == null) return;
            List<Transform> list = m_Parent.children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        internal virtual Vector3 GetLocalPosition() => m_LocalPosition;
        internal virtual void SetLocalPosition(Vector3 value) => m_LocalPosition = value;

        internal void Detach()
        {
            m_Parent?.children.Remove(this);
            m_Parent = null;
        }

        internal void AttachTo(Transform parent)
        {
            Detach();
            m_Parent = parent;
            parent.children.Add(this);
        }

        internal void CopyLocal(Transform from)
        {
            if (this is RectTransform r && from is RectTransform f) r.CopyRect(f); else localPosition = from.localPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }

        // Takes the place of the Transform it replaces: same parent slot, children and local values.
        internal void TakeOver(Transform old)
        {
            m_Parent = old.m_Parent;
            if (m_Parent != null) m_Parent.children[m_Parent.children.IndexOf(old)] = this;
            children.AddRange(old.children);
            foreach (Transform c in children) c.m_Parent = this;
            old.children.Clear();
            CopyLocal(old);
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;
    }

    /// <summary>
    /// 2-D layout: the rectangle follows from the anchors, sizeDelta and pivot inside the parent's
    /// rectangle (a root object with a Canvas is screen-sized); anchoredPosition is kept, and
    /// localPosition is derived from it.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchoredPosition, m_SizeDelta = new Vector2(100, 100), m_Pivot = new Vector2(0.5f, 0.5f);
        float m_Z;

        public Vector2 anchoredPosition { get => m_AnchoredPosition; set => m_AnchoredPosition = value; }
        public Vector3 anchoredPosition3D
        {
            get => new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, m_Z);
            set { m_AnchoredPosition = new Vector2(value.x, value.y); m_Z = value.z; }
        }
        public Vector2 anchorMin { get => m_AnchorMin; set => m_AnchorMin = value; }
        public Vector2 anchorMax { get => m_AnchorMax; set => m_AnchorMax = value; }
        public Vector2 offsetMin
        {
            get => new Vector2(m_AnchoredPosition.x - m_SizeDelta.x * m_Pivot.x, m_AnchoredPosition.y - m_SizeDelta.y * m_Pivot.y);
            set
            {
                Vector2 old = offsetMin, d = new Vector2(value.x - old.x, value.y - old.y);
                m_SizeDelta = new Vector2(m_SizeDelta.x - d.x, m_SizeDelta.y - d.y);
                m_AnchoredPosition = new Vector2(m_AnchoredPosition.x + d.x * (1 - m_Pivot.x), m_AnchoredPosition.y + d.y * (1 - m_Pivot.y));
            }
        }
        public Vector2 offsetMax
        {
            get => new Vector2(m_AnchoredPosition.x + m_SizeDelta.x * (1 - m_Pivot.x), m_AnchoredPosition.y + m_SizeDelta.y * (1 - m_Pivot.y));
            set
            {
                Vector2 old = offsetMax, d = new Vector2(value.x - old.x, value.y - old.y);
                m_SizeDelta = new Vector2(m_SizeDelta.x + d.x, m_SizeDelta.y + d.y);
                m_AnchoredPosition = new Vector2(m_AnchoredPosition.x + d.x * m_Pivot.x, m_AnchoredPosition.y + d.y * m_Pivot.y);
            }
        }
        public Vector2 sizeDelta { get => m_SizeDelta; set => m_SizeDelta = value; }
        public Vector2 pivot { get => m_Pivot; set => m_Pivot = value; }

        public Rect rect
        {
            get
            {
                Vector2 size;
                if (!(parent is RectTransform p))
                    size = GetComponent<Canvas>() != null ? new Vector2(Screen.width, Screen.height) : m_SizeDelta;
                else
                {
                    Rect pr = p.rect;
                    size = new Vector2(pr.width * (m_AnchorMax.x - m_AnchorMin.x) + m_SizeDelta.x,
                                       pr.height * (m_AnchorMax.y - m_AnchorMin.y) + m_SizeDelta.y);
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0));
            fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0));
            fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0));
            fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0));
        }

        internal override Vector3 GetLocalPosition()
        {
            Vector2 a = AnchorReference();
            return new Vector3(a.x + m_AnchoredPosition.x, a.y + m_AnchoredPosition.y, m_Z);
        }

        internal override void SetLocalPosition(Vector3 value)
        {
            Vector2 a = AnchorReference();
            m_AnchoredPosition = new Vector2(value.x - a.x, value.y - a.y);
            m_Z = value.z;
        }

        internal void CopyRect(RectTransform f)
        {
            m_AnchorMin = f.m_AnchorMin; m_AnchorMax = f.m_AnchorMax; m_AnchoredPosition = f.m_AnchoredPosition;
            m_SizeDelta = f.m_SizeDelta; m_Pivot = f.m_Pivot; m_Z = f.m_Z;
        }

        // Where anchoredPosition (0,0) puts the pivot, in the parent's local space.
        Vector2 AnchorReference()
        {
            if (!(parent is RectTransform p)) return new Vector2(0, 0);
            Rect pr = p.rect;
            return new Vector2(pr.x + pr.width * (m_AnchorMin.x + (m_AnchorMax.x - m_AnchorMin.x) * m_Pivot.x),
                               pr.y + pr.height * (m_AnchorMin.y + (m_AnchorMax.y - m_AnchorMin.y) * m_Pivot.y));
        }
    }
}
