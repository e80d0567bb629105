/*
 * Configures and runs one UI view or scene. ViewAttri holds the view's settings, parsed from an
 * XML node. ViewBase loads the view's prefab (the skin) from an asset bundle or Resources and
 * parents it under its own GameObject, then wires click listeners. It then drives a fixed
 * lifecycle: Init, InitStart, LoadDone, SetArgs, AppearStart, show tween, AppearDone; later
 * DisappearStart, hide tween, DisappearDone and, unless cached, DestroyStart. Each stage has a
 * virtual hook which, for Lua views, calls the Lua function of the same name on luaView. The
 * background style adds a dimming image, click-to-close, or a blur camera that splits the UI
 * camera's clip range, and the music setting switches the background music on appear and restores
 * the scene's music on hide.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LuaInterface;
using System.Xml;
using UnityEngine.EventSystems;
using DG.Tweening.Core;
using UnityEngine.Events;
using UnityEngine.UI.Extensions;
using System.Globalization;

namespace LuaFramework
{
    /// <summary>
    /// Settings for one view, filled in by Parse; a view is either a C# view (csName set) or a Lua
    /// view (luaName set), never both.
    /// </summary>
    public class ViewAttri
    {
        public bool isScene;

        public string csName;

        public string luaName;

        /// <summary>
        /// Filled from an "ab" attribute split at '/'; for example "ui/login" gives abName "ui" and
        /// assetName "login". InitStart loads from the bundle when abName is not null, otherwise
        /// from resPath.
        /// </summary>
        public string abName;
        public string assetName;
        public string resPath;


        /// <summary>
        /// bgStyle is read by AddBG, ShowBG and HideBG.
        /// </summary>
        public BgStyle bgStyle;
        /// <summary>
        /// Chooses the animation TweenStart plays on show and hide.
        /// </summary>
        public ShowStyle showStyle;

        public int layerIndex;
        /// <summary>
        /// CacheAB and CacheAsset change the flags passed to ResManager.LoadAssetGO; CacheView
        /// makes the cache property true.
        /// </summary>
        public ViewCacheType cacheType;
        public bool isUI;
        public bool adaptiveScreen;
        public bool overlayScene;
        /// <summary>
        /// When true, LoadDone subscribes every Button under the view to OnClickEvent.
        /// </summary>
        public bool listenAllBtn;
        /// <summary>
        /// Child paths looked up under the skin and subscribed to OnClickEvent.
        /// </summary>
        public string[] listenTargets;
        /// <summary>
        /// True (the default) means the hide animation plays; Parse sets it false for any value
        /// other than "0".
        /// </summary>
        public bool hideTween;

        /// <summary>
        /// null leaves the current music alone, an empty string stops it, and a value containing
        /// '|' plays a random pick; see SwitchMusic and PlayMusic.
        /// </summary>
        public string music;
        public float musicLoopInterval;      

        /// <summary>
        /// Defaults to 1 when the attribute is absent.
        /// </summary>
        public float zSpace;

        public string[] backScenes;

        /// <summary>
        /// csName when set, otherwise luaName; used as the skin's name and in log messages.
        /// </summary>
        public string name
        {
            get
            {
                if(csName!=null)
                {
                    return csName;
                }
                return luaName;
            }
        }

        /// <summary>
        /// All Lua hook calls in ViewBase are gated on this flag.
        /// </summary>
        public bool isLua
        {
            get { return luaName != null; }
        }

        public bool cache
        {
            get { return cacheType == ViewCacheType.CacheView; }
        }

        public ViewAttri()
        {
        }

        /// <summary>
        /// Required attributes are luaName (when csName is empty), res (when ab is absent),
        /// bgStyle, showStyle, layerIndex and cache; if one is missing, xmlNode.Attributes returns
        /// null and reading InnerText throws. Non-numeric values make int.Parse throw. The boolean
        /// flags are true only for the exact text "1".
        /// </summary>
        public void Parse(XmlNode xmlNode)
        {
            // An absent or empty csName makes this a Lua view.
            if (xmlNode.Attributes["csName"]==null || xmlNode.Attributes["csName"].InnerText == string.Empty)
            {
                this.luaName = xmlNode.Attributes["luaName"].InnerText;
            }
            else
            {
                this.csName = xmlNode.Attributes["csName"].InnerText;
            }
            if (xmlNode.Attributes["ab"]!=null)
            {
                // A value without '/' leaves path with one element, so path[1] throws; extra
                // segments are ignored ("a/b/c" gives "a" and "b").
                string[] path = xmlNode.Attributes["ab"].InnerText.Split('/');
                this.abName = path[0];
                this.assetName = path[1];
            }
            else
            {
                this.resPath = xmlNode.Attributes["res"].InnerText;
            }
            
            
            // The integers are cast to the enums without a range check; an unknown style falls to
            // the default branch of AddBG or TweenStart, which logs an error.
            this.bgStyle = (BgStyle)int.Parse(xmlNode.Attributes["bgStyle"].InnerText);
            this.showStyle = (ShowStyle)int.Parse(xmlNode.Attributes["showStyle"].InnerText);
            this.layerIndex = int.Parse(xmlNode.Attributes["layerIndex"].InnerText);
            this.cacheType = (ViewCacheType)int.Parse(xmlNode.Attributes["cache"].InnerText);
            this.isUI = xmlNode.Attributes["isUI"] != null ? xmlNode.Attributes["isUI"].InnerText == "1" : false;
            this.adaptiveScreen = xmlNode.Attributes["adaptiveScreen"] != null ? xmlNode.Attributes["adaptiveScreen"].InnerText == "1" : false;
            this.overlayScene = xmlNode.Attributes["overlayScene"] != null ? xmlNode.Attributes["overlayScene"].InnerText == "1" : false;
            this.listenAllBtn = xmlNode.Attributes["listenAllBtn"] != null ? xmlNode.Attributes["listenAllBtn"].InnerText=="1" : false;
            // Split on '|', e.g. "Btn|Panel/Close" becomes two paths; an empty attribute leaves
            // listenTargets null.
            if (xmlNode.Attributes["listenTargets"] != null && xmlNode.Attributes["listenTargets"].InnerText != string.Empty)
            {
                if(xmlNode.Attributes["listenTargets"].InnerText.Contains("|"))
                {
                    this.listenTargets = xmlNode.Attributes["listenTargets"].InnerText.Split('|');
                }
                else
                {
                    this.listenTargets = new string[1] {xmlNode.Attributes["listenTargets"].InnerText };
                }               
            }
            // Missing attribute gives true; "0" gives true; any other text gives false.
            this.hideTween = xmlNode.Attributes["hideTween"] != null ? xmlNode.Attributes["hideTween"].InnerText == "0" : true;
            this.music = xmlNode.Attributes["music"] != null ? xmlNode.Attributes["music"].InnerText : null;
            // InvariantCulture makes "0.5" parse the same whatever the system locale's decimal
            // separator is.
            this.musicLoopInterval = xmlNode.Attributes["musicLoopInterval"] != null ? float.Parse(xmlNode.Attributes["musicLoopInterval"].InnerText, CultureInfo.InvariantCulture) : 0f;           
            this.zSpace = xmlNode.Attributes["zSpace"] != null ? float.Parse(xmlNode.Attributes["zSpace"].InnerText, CultureInfo.InvariantCulture) : 1f;
            // Same '|' splitting as listenTargets; empty or missing leaves backScenes null.
            if (xmlNode.Attributes["backScenes"] != null && xmlNode.Attributes["backScenes"].InnerText != string.Empty)
            {
                if (xmlNode.Attributes["backScenes"].InnerText.Contains("|"))
                {
                    this.backScenes = xmlNode.Attributes["backScenes"].InnerText.Split('|');
                }
                else
                {
                    this.backScenes = new string[1] { xmlNode.Attributes["backScenes"].InnerText };
                }
            }
        }
    }

    /// <summary>
    /// Component on a view's root object; the loaded skin becomes its child, and the view manager
    /// reached through facade.viewCore calls Init, DisappearStart and DisposeImmediate.
    /// </summary>
    public class ViewBase : BaseMono
    {
        public GameObject skin { get; private set; }

        public Transform skinTrans { get; private set; }

        /// <summary>
        /// Only listeners that got a Lua function through AddLuaClick; RemoveLuaClick and
        /// ClearLuaClicks dispose them.
        /// </summary>
        private Dictionary<GameObject, EventTriggerListener> clickListeners;

        /// <summary>
        /// The arguments last applied by SetArgs; compared by SameArgs to decide whether OnSetArgs
        /// must run.
        /// </summary>
        public object[] args { get; private set; }

        /// <summary>
        /// attri must be set before Init; luaView must be set for Lua views before any hook runs,
        /// since the hooks call into it.
        /// </summary>
        public ViewAttri attri;
        public LuaTable luaView;


        //临时字段,作为数据缓存区
        private object[] tempArgs;

        /// <summary>
        /// BG_ALPHA_0 is also the delay, in seconds, passed to Destroy in DestroyStart; the
        /// background colours themselves use the literals 0.01f and 0.4f.
        /// </summary>
        private const float BG_ALPHA_0 = 0.01f;
        private const float BG_ALPHA_1 = 0.4f;
        /// <summary>
        /// These names let GetBGImage, InitBGBlurCam and ShowMaskClick find and reuse children
        /// created earlier.
        /// </summary>
        private const string BG_NAME = "BGImage";
        private const string BG_CAM_NAME ="BGCamera";
        private const string MASK_CLICK_NAME = "MaskClickImage";

        /// <summary>
        /// 当前界面是否是激活状态
        /// </summary>
        public bool active { get; private set; }

        /// <summary>
        /// 是否已经初始化了
        /// </summary>
        public bool inited { get; private set; }

        /// <summary>
        /// True from TweenStart until TweenEnd; while a tween is running the click mask is shown.
        /// </summary>
        protected bool isTweening { get; private set; }

        /// <summary>
        /// The buttons subscribed by the all-buttons pass, so the listenTargets pass does not
        /// subscribe the same object twice.
        /// </summary>
        private List<GameObject> listenTargets;


        /// <summary>
        /// The first call loads and builds the view; later calls on the same instance only reapply
        /// arguments and replay the appear sequence. An empty array is stored as null so that
        /// SameArgs treats "no args" the same either way.
        /// </summary>
        internal virtual void Init(object[] args)
        {
            tempArgs = args == null || args.Length == 0 ? null : args;
            if (!inited)
            {
                //如果未初始化,则执行初始化
                InitStart();
            }
            else
            {
                // Already built: the skin exists, so go straight to arguments and appearing.
                SetArgs();
            }
        }

        /// <summary>
        /// The background is added before the skin is loaded, and GetBGImage puts it first among
        /// siblings, so the skin added later in LoadDone renders above it. OnInitStart runs before
        /// any loading.
        /// </summary>
        private void InitStart()
        {
            AddBG(this.gameObject, attri.bgStyle);
            OnInitStart();
            if (attri.abName != null)
            {
                GameObject assetGO;
                // The three calls differ only in the second and third flags, chosen by cacheType;
                // the load is synchronous and LoadDone follows at once.
                switch (attri.cacheType)
                {
                    case ViewCacheType.CacheAB:
                        assetGO = ResManager.LoadAssetGO(attri.abName, attri.assetName, true, false, true);
                        break;
                    case ViewCacheType.CacheAsset:
                        assetGO = ResManager.LoadAssetGO(attri.abName, attri.assetName, false, true, true);
                        break;
                    default:
                        assetGO = ResManager.LoadAssetGO(attri.abName, attri.assetName, false, false, true);
                        break;
                }
                LoadDone(assetGO);
            }
            else
            {
                //这里直接从resources目录里加载
                GameObject assetGO = Resources.Load<GameObject>(attri.resPath);
                // Resources.Load returns the prefab asset itself, so it is instantiated before
                // use; a wrong resPath makes Load return null and Instantiate throw.
                assetGO = GameObject.Instantiate(assetGO);
                LoadDone(assetGO);
            }


        }

        protected virtual void OnInitStart()
        {

        }

        /// <summary>
        /// Resets the local transform so the skin sits at the root's origin with no rotation and
        /// unit scale. It copies the root's layer so that the same camera culling applies to the
        /// skin.
        /// </summary>
        private void LoadDone(GameObject goInstance)
        {
            skin = goInstance;
            skin.name = attri.name;
            skin.layer = this.transform.gameObject.layer;
            skinTrans = skin.transform;
            skinTrans.SetParent(this.transform);
            skinTrans.localEulerAngles = Vector3.zero;
            skinTrans.localScale = Vector3.one;
            skinTrans.localPosition = Vector3.zero;

            if (attri.adaptiveScreen)
            {
                RectTransform rt = skinTrans.GetComponent<RectTransform>();
                if(rt!=null)
                {
                    // Stretches the skin's RectTransform to the canvas size; without a
                    // RectTransform only an error is logged.
                    skinTrans.GetComponent<RectTransform>().sizeDelta = ScreenUtils.canvasSize;
                }      
                else
                {
                    Debug.LogError(string.Format("窗口没有自适应RectTransform,name={0}",attri.name));
                }          
            }

            if (attri.listenAllBtn||attri.listenTargets!=null)
            {
                listenTargets = new List<GameObject>();
                if(attri.listenAllBtn)
                {
                    // Searches the whole view root, inactive children included, so hidden buttons
                    // are subscribed too.
                    Button[] btns = GetComponentsInChildren<Button>(true);
                    if(btns.Length>0)
                    {
                        for (int i = 0, imax = btns.Length; i < imax; i++)
                        {
                            EventTriggerListener listener = EventTriggerListener.Get(btns[i].gameObject);
                            listener.onClick += this.OnClickEvent;
                            listenTargets.Add(btns[i].gameObject);
                        }
                    } 
                }
                if (attri.listenTargets != null)
                {
                    Transform go;
                    for (int i = 0, imax = attri.listenTargets.Length; i < imax; i++)
                    {
                        // The path is relative to the skin, e.g. "Panel/Close" finds the Close
                        // child of Panel.
                        go = skinTrans.Find(attri.listenTargets[i]);
                        if (go == null)
                        {
                            Debug.LogError(string.Format("view.name={0},clickTargets配置无效:{1}", attri.name, attri.listenTargets[i]));
                        }
                        else if (!listenTargets.Contains(go.gameObject))
                        {
                            EventTriggerListener listener = EventTriggerListener.Get(go.gameObject);
                            listener.onClick += this.OnClickEvent;
                        }
                    }
                }
            }
            // From here on Init takes the SetArgs branch; OnInitDone and the first SetArgs run
            // only after the skin and listeners exist.
            inited = true;
            OnInitDone();
            SetArgs();
        }

        /// <summary>
        /// For Lua views, posts a notification carrying the name, this view, the skin and its
        /// transform; C# subclasses can override.
        /// </summary>
        protected virtual void OnInitDone()
        {
            if (attri.isLua)
            {
                //通知lua窗口已经初始化出来了
                Facade.Instance.PostNotification("ViewBase.OnInitDone", attri.name, this, skin, skinTrans);
            }
        }

        /// <summary>
        /// Both null gives true; one null gives false; otherwise same length and each element
        /// equal. The elements are typed object, so != compares references: two separately boxed 5s
        /// count as different.
        /// </summary>
        private bool SameArgs(object[] argArr)
        {
            if (this.args == null && argArr == null)
            {
                return true;
            }

            if (this.args != null && argArr != null)
            {
                if (this.args.Length != argArr.Length)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < this.args.Length; i++)
                    {
                        if (this.args[i] != argArr[i])
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// OnSetArgs runs only when the arguments changed; AppearStart runs either way. For
        /// example, a second Init with the same array object skips OnSetArgs but still plays the
        /// appear.
        /// </summary>
        private void SetArgs()
        {
            if (!SameArgs(tempArgs))
            {
                this.args = tempArgs;
                tempArgs = null;
                OnSetArgs();
                AppearStart();
            }
            else
            {
                AppearStart();
            }
        }

        /// <summary>
        /// The Lua function is looked up on each call and disposed right after it, so no
        /// LuaFunction handle is kept between calls.
        /// </summary>
        protected virtual void OnSetArgs()
        {
            if (attri.isLua)
            {
                LuaFunction luaFunc = luaView.GetLuaFunction("onSetArgs");
                luaFunc.Call(luaView);
                luaFunc.Dispose();
            }
        }

        /// <summary>
        /// Order: hook, music, activate the root, mark active, show the background, then start the
        /// show tween. TweenEnd later calls AppearDone, at once for NoEffect and on tween
        /// completion otherwise.
        /// </summary>
        internal void AppearStart()
        {
            

            OnAppearStart();
            SwitchMusic();

            if (!this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(true);
            }
            active = true;
            ShowBG();
            TweenStart(skin, attri.showStyle, true);
        }

        protected virtual void OnAppearStart()
        {
            if (attri.isLua)
            {
                LuaFunction luaFunc = luaView.GetLuaFunction("onAppearStart");
                luaFunc.Call(luaView);
                luaFunc.Dispose();
            }
        }

        /// <summary>
        /// Starts the scene overlay for non-scene views that set overlayScene; DisappearStart ends
        /// it for the same condition, so the two calls stay paired.
        /// </summary>
        private void AppearDone()
        {
            
            OnAppearDone();
			if(!attri.isScene && attri.overlayScene)
			{
				Facade.Instance.viewCore.StartOverlayScene();
			}
        }

        protected virtual void OnAppearDone()
        {
			
            if (attri.isLua)
            {
                LuaFunction luaFunc = luaView.GetLuaFunction("onAppearDone");
                luaFunc.Call(luaView);
                luaFunc.Dispose();
            }
        }

        /// <summary>
        /// The cache flag is stored here because it is only acted on in DisappearDone, after the
        /// hide tween finishes.
        /// </summary>
        internal void DisappearStart(bool cacheOnDisappearDone)
        {
			if(!attri.isScene && attri.overlayScene)
			{
				Facade.Instance.viewCore.EndOverlayScene();
			}
            this.cacheOnDisappearDone = cacheOnDisappearDone;
            OnDisappearStart();
            // 有背景音乐的View隐藏后，需要把背景音乐切回当前场景播放
            if(!attri.isScene && attri.music != null)
            {
                // A view with its own music hands the music back to the current scene as it starts
                // hiding.
                facade.viewCore.currentScene.SwitchMusic();
            }
            // The hide tween ends in TweenEnd(false), which calls DisappearDone.
            TweenStart(skin, attri.showStyle, false);
        }

        protected virtual void OnDisappearStart()
        {
            if (attri.isLua)
            {
                LuaFunction luaFunc = luaView.GetLuaFunction("onDisappearStart");
                luaFunc.Call(luaView);
                luaFunc.Dispose();
            }
        }

        /// <summary>
        /// Set by DisappearStart; false makes DisappearDone destroy the view.
        /// </summary>
        private bool cacheOnDisappearDone;

        /// <summary>
        /// Deactivates the root and clears active before the hook runs, then destroys unless the
        /// view is to be cached.
        /// </summary>
        private void DisappearDone()
        {
            

            if (this.gameObject.activeSelf)
            {
                this.gameObject.SetActive(false);
            }
            active = false;
            


            OnDisappearDone();
            if (!cacheOnDisappearDone)
            {
                DestroyStart();
            }
        }

        protected virtual void OnDisappearDone()
        {
            if (attri.isLua)
            {
                LuaFunction luaFunc = luaView.GetLuaFunction("onDisappearDone");
                luaFunc.Call(luaView);
                luaFunc.Dispose();
            }
        }

        /// <summary>
        /// OnDestroyStart disposes luaView first; then Lua click listeners are released and the
        /// blur camera is removed, which restores the UI camera's far clip before the root goes
        /// away. Destroy is delayed by BG_ALPHA_0 seconds (0.01).
        /// </summary>
        private void DestroyStart()
        {


            OnDestroyStart();
            ClearLuaClicks();
            FinalizeBGBlurCam();
            Destroy(this.gameObject, BG_ALPHA_0);
        }

        /// <summary>
        /// luaView is disposed and set to null before the notification, and only if it was set; the
        /// notification needs a live Facade.
        /// </summary>
        protected virtual void OnDestroyStart()
        {
            if (luaView != null)
            {
                luaView.Dispose();
                luaView = null;
            }

            if (attri.isLua && Facade.hasInstance)
            {
                //通知lua窗口已经释放掉了
                Facade.Instance.PostNotification("ViewBase.OnDestroyStart", attri.name);
            }
        }

        /// <summary>
        /// Asks the Facade to collect garbage whenever a view object is destroyed; hasInstance
        /// guards against a Facade that no longer exists.
        /// </summary>
        protected override void OnDestroy()
        {
            if (Facade.hasInstance)
            {
                Facade.Instance.GC();
            }
        }

        /// <summary>
        /// For a hide, the background is faded or removed first. With hideTween false the animation
        /// is skipped and TweenEnd runs immediately. After the switch, isTweening is still true
        /// only if an animated tween was started, because NoEffShow calls TweenEnd synchronously;
        /// only then is the click mask shown.
        /// </summary>
        private void TweenStart(GameObject go, ShowStyle showStyle, bool isShow)
        {
            isTweening = true;

            if (!isShow)
            {

                if (!attri.hideTween)
                {
                    HideBG();
                    NoEffShow(isShow);
                    return;
                }
                else
                {
                    HideBG();
                }
            }

            switch (showStyle)
            {
                case ShowStyle.NoEffect:
                    NoEffShow(isShow);
                    break;
                case ShowStyle.PopMiddle:
                    PopMidShow(go, isShow);
                    break;
                case ShowStyle.MoveUp:
                case ShowStyle.MoveDown:
                case ShowStyle.MoveLeft:
                case ShowStyle.MoveRight:
                case ShowStyle.MoveUp_EASE_OUT:
                case ShowStyle.MoveDown_EASE_OUT:
                case ShowStyle.MoveLeft_EASE_OUT:
                case ShowStyle.MoveRight_EASE_OUT:
                    MoveShow(go, showStyle, isShow);
                    break;
                default:
                    Debug.LogError(string.Format("error showstyle in {0},Please check views.xml", attri.name));
                    break;
            }

            // A DOTween tween completes on a later frame, so for PopMiddle and the Move styles
            // this is still true here.
            if (isTweening)
            {
                ShowMaskClick();
            }

        }

        void NoEffShow(bool isShow)
        {
            TweenEnd(isShow);
        }

        /// <summary>
        /// Show scales from 0 to 1 over 0.45 s with OutExpo; hide scales from 1 to 0 over 0.35 s
        /// with InCubic. Each sets the start scale first, so an interrupted earlier tween does not
        /// shift the start point.
        /// </summary>
        void PopMidShow(GameObject go, bool isShow)
        {
            if (isShow)
            {
                go.transform.localScale = Vector3.zero;
                go.transform.DOScale(1f, 0.45f).SetEase(Ease.OutExpo).onComplete = () =>
                {
                    TweenEnd(isShow);
                };

            }
            else
            {
                go.transform.localScale = Vector3.one;
                go.transform.DOScale(0f, 0.35f).SetEase(Ease.InCubic).onComplete = () =>
                {
                    TweenEnd(isShow);
                };
            }
        }

        /// <summary>
        /// startPos lies one full screen width or height off-centre, in local units, e.g. MoveLeft
        /// on a 1920-pixel-wide screen gives x = -1920. Show slides from there to the origin in
        /// 0.35 s; hide slides from the origin back out in 0.2 s. The _EASE_OUT styles use OutExpo
        /// on show and InCubic on hide; the others use DOTween's default ease.
        /// </summary>
        void MoveShow(GameObject go, ShowStyle stype, bool isShow)
        {
            Vector3 startPos = Vector3.zero;
            bool easeout = false;

            switch (stype)
            {
                case ShowStyle.MoveUp:
                    startPos.y = Screen.height;
                    break;

                case ShowStyle.MoveUp_EASE_OUT:
                    easeout = true;
                    startPos.y = Screen.height;
                    break;

                case ShowStyle.MoveDown:
                    startPos.y = -Screen.height;
                    break;

                case ShowStyle.MoveDown_EASE_OUT:
                    easeout = true;
                    startPos.y = -Screen.height;
                    break;

                case ShowStyle.MoveLeft:
                    startPos.x = -Screen.width;
                    break;

                case ShowStyle.MoveLeft_EASE_OUT:
                    easeout = true;
                    startPos.x = -Screen.width;
                    break;
                case ShowStyle.MoveRight:
                    startPos.x = Screen.width;
                    break;

                case ShowStyle.MoveRight_EASE_OUT:
                    easeout = true;
                    startPos.x = Screen.width;
                    break;

            }

            if (isShow)
            {
                go.transform.localPosition = startPos;
                if (easeout)
                {
                    go.transform.DOLocalMove(Vector2.zero, 0.35f).SetEase(Ease.OutExpo).onComplete = () =>
                    {
                        TweenEnd(isShow);
                    };
                }
                else
                {
                    go.transform.DOLocalMove(Vector2.zero, 0.35f).onComplete = () =>
                    {
                        TweenEnd(isShow);
                    };
                }
            }
            else
            {
                go.transform.localPosition = Vector2.zero;

                if (easeout)
                {
                    go.transform.DOLocalMove(startPos, 0.2f).SetEase(Ease.InCubic).onComplete = () =>
                    {
                        TweenEnd(isShow);
                    };
                }
                else
                {
                    go.transform.DOLocalMove(startPos, 0.2f).onComplete = () =>
                    {
                        TweenEnd(isShow);
                    };
                }
            }
        }

        /// <summary>
        /// The single completion point of every show or hide path: it hides the mask, clears
        /// isTweening and moves the lifecycle on to AppearDone or DisappearDone.
        /// </summary>
        private void TweenEnd(bool isShow)
        {
            HideMaskClick();
            isTweening = false;
            if (isShow)
            {
                AppearDone();
            }
            else
            {
                DisappearDone();
            }
        }

        /// <summary>
        /// Reuses the child named BG_NAME or creates it at local z 1, first among siblings, sized
        /// to the canvas. A reused child without an Image yields null.
        /// </summary>
        private Image GetBGImage()
        {
            GameObject BGGO;
            Image image = null;

            Transform BGRect = this.gameObject.transform.Find(BG_NAME);

            if (BGRect == null)
            {
                BGGO = new GameObject(BG_NAME);
                BGGO.transform.SetParent(this.gameObject.transform);
                BGGO.transform.localPosition = new Vector3(0, 0, 1); ;
                BGGO.transform.localScale = Vector3.one;
                BGGO.transform.SetAsFirstSibling();
                image = BGGO.AddComponent<Image>();
                image.SetSize(ScreenUtils.canvasSize.x, ScreenUtils.canvasSize.y);
            }
            else
            {
                BGGO = BGRect.gameObject;
                image = BGGO.GetComponent<Image>();
            }

            return image;
        }

        /// <summary>
        /// Nearly transparent black; the Image stays a raycast target, so it still catches clicks
        /// meant for views underneath.
        /// </summary>
        private void BGNone(Image image)
        {
            image.color = new Color(0, 0, 0, 0.01f);
        }

        /// <summary>
        /// Final alpha for the BlackAlpha styles; ShowBG fades to the same 0.4.
        /// </summary>
        private void BGAlpha(Image image)
        {
            image.color = new Color(0, 0, 0, 0.4f);
        }

        /// <summary>
        /// Same near-transparent image as BGNone; the blur itself comes from the camera created in
        /// ShowBG.
        /// </summary>
        private void BGBlur(Image image)
        {
            image.color = new Color(0, 0, 0, 0.01f);
        }

        /// <summary>
        /// A click on the background asks the view manager to hide this view; the handler stays
        /// attached for the background's lifetime.
        /// </summary>
        private void BGClickClose(GameObject bgGO)
        {
            EventTriggerListener.Get(bgGO).onClick += (GameObject go) =>
            {
                HideSelf();
            };
            
        }

        #region 给模态组件添加背景

        /// <summary>
        /// 给模态组件添加背景
        /// </summary>
        private void AddBG(GameObject parentGo, BgStyle bgStyle)
        {
            // The _Modal styles only block input behind the view; the _Close styles also hide the
            // view when the background is clicked. None adds no background object.
            switch (bgStyle)
            {
                case BgStyle.None:

                    break;
                case BgStyle.None_Modal:
                    {
                        Image img = GetBGImage();
                        BGNone(img);
                    }
                    break;
                case BgStyle.None_Close:
                    {
                        Image img = GetBGImage();
                        BGNone(img);
                        BGClickClose(img.gameObject);
                    }
                    break;
                case BgStyle.BlackAlpha_Modal:
                    {
                        Image img = GetBGImage();
                        BGAlpha(img);
                    }
                    break;
                case BgStyle.BlackAlpha_Close:
                    {
                        Image img = GetBGImage();
                        BGAlpha(img);
                        BGClickClose(img.gameObject);
                    }
                    break;
                case BgStyle.Blur_Modal:
                    {
                        Image img = GetBGImage();
                        BGBlur(img);
                    }
                    break;
                case BgStyle.Blur_Close:
                    {
						Image img = GetBGImage();
                        BGBlur(img);
                        BGClickClose(img.gameObject);
                    }
                    break;
                default:
                    Debug.LogError(string.Format("不支持的ByStyle:{0}",attri.name));
                    break;
            }
        }


        /// <summary>
        /// Runs on every appear: the BlackAlpha styles restart from alpha 0.01 and fade to 0.4 over
        /// 0.15 s; the Blur styles create or reuse the blur camera.
        /// </summary>
        private void ShowBG()
        {
            if (attri.bgStyle == BgStyle.BlackAlpha_Close || attri.bgStyle == BgStyle.BlackAlpha_Modal)
            {
                Image bgImg = transform.Find(BG_NAME).GetComponent<Image>();
                bgImg.color = new Color(0, 0, 0, 0.01f);
                bgImg.DOFade(0.4f, 0.15f);
            }
            else if (attri.bgStyle == BgStyle.Blur_Close || attri.bgStyle == BgStyle.Blur_Modal)
            {
                InitBGBlurCam();
            }
        }

        /// <summary>
        /// The reverse of ShowBG: fade back to 0.01 over 0.15 s, or remove the blur camera and
        /// restore the UI camera's far clip.
        /// </summary>
        private void HideBG()
        {
            if (attri.bgStyle == BgStyle.BlackAlpha_Close || attri.bgStyle == BgStyle.BlackAlpha_Modal)
            {
                Image bgImg = transform.Find(BG_NAME).GetComponent<Image>();
                bgImg.DOFade(0.01f, 0.15f);
            }
            else if (attri.bgStyle == BgStyle.Blur_Close || attri.bgStyle == BgStyle.Blur_Modal)
            {
                FinalizeBGBlurCam();
            }
        }
        #endregion

        #region 主界面模糊背景

        /// <summary>
        /// Present only while a Blur-style view is shown; null otherwise.
        /// </summary>
        private Camera bgBlurCam;

        /// <summary>
        /// 初始化模糊背景相机
        /// </summary>
        private void InitBGBlurCam()
        {
            // Reuses a child named BG_CAM_NAME; otherwise clones the UI camera, parents it under
            // the view, adds the blur effect and sets the clip split. The reuse path does not call
            // SetBGBlurCam.
            Transform camTs = this.gameObject.transform.Find(BG_CAM_NAME);

            if (camTs)
                bgBlurCam = camTs.GetComponent<Camera>();
            else
            {
                bgBlurCam = GameObject.Instantiate(facade.viewCore.uiCamera.gameObject).GetComponent<Camera>();
                bgBlurCam.transform.parent = this.gameObject.transform;
                bgBlurCam.name = BG_CAM_NAME;
                bgBlurCam.gameObject.AddComponent<RapidBlurEffect>();

                SetBGBlurCam();
            }
        }

        /// <summary>
        /// 销毁后处理UI相机远剪裁面
        /// </summary>
        private void FinalizeBGBlurCam()
        {
            // The clone was copied from the UI camera before SetBGBlurCam moved the UI camera's
            // far clip, so its own far clip still holds the earlier value; copying it back
            // restores the UI camera.
            if (bgBlurCam != null)
            {
                facade.viewCore.uiCamera.farClipPlane = bgBlurCam.farClipPlane;
                GameObject.Destroy(bgBlurCam.gameObject);
                bgBlurCam = null;
            }
        }

        /// <summary>
        /// 设置模糊背景相机
        /// </summary>
        private void SetBGBlurCam()
        {
            // Splits the view at the background's world z plus 5 canvas units; e.g. z 10 and
            // canvasScale 2 give 20. The UI camera stops at that plane, so it draws only what lies
            // in front of the background. The blur camera starts there and has one lower depth, so
            // it renders first and its blurred output shows behind.
            float BGGOZ = GetBGImage().gameObject.transform.position.z + 5f * ScreenUtils.canvasScale;

            bgBlurCam.nearClipPlane = BGGOZ;
            bgBlurCam.depth = facade.viewCore.uiCamera.depth - 1;

            facade.viewCore.uiCamera.farClipPlane = BGGOZ;
        }

        #endregion

        /// <summary>
        /// Called when the view's position in its layer changes; the background's z moves with it,
        /// so the clip split is recomputed.
        /// </summary>
        internal void OnSetPosInLayer()
        {
            if (bgBlurCam != null)
                SetBGBlurCam();
        }

        private GameObject maskClickGO;


        /// <summary>
        /// Created once as the last sibling, so it lies above the skin, covering the canvas at
        /// alpha 0.0001 to block clicks during a tween; later calls only reactivate it.
        /// </summary>
        private void ShowMaskClick()
        {
            if (maskClickGO == null)
            {
                maskClickGO = new GameObject(MASK_CLICK_NAME);
                maskClickGO.transform.SetParent(this.gameObject.transform);
                maskClickGO.transform.localPosition = new Vector3(0, 0, 1); ;
                maskClickGO.transform.localScale = Vector3.one;
                maskClickGO.transform.SetAsLastSibling();
                Image image = maskClickGO.AddComponent<Image>();
                image.SetSize(ScreenUtils.canvasSize.x, ScreenUtils.canvasSize.y);
                image.color = new Color(0, 0, 0, 0.0001f);
            }
            else
            {
                maskClickGO.SetActive(true);
            }
        }

        private void HideMaskClick()
        {
            if (maskClickGO != null)
            {
                maskClickGO.SetActive(false);
            }
        }
		

        /// <summary>
        /// Returns early when the same name and loop interval are already playing, so re-showing a
        /// view does not restart its music. The play calls use attri.music and
        /// attri.musicLoopInterval; a '|' in the name selects PlayMusicRandom.
        /// </summary>
        protected void PlayMusic(string music,float musicLoopInternal)
        {
            if(SoundManager.currMusic!=null&&SoundManager.currMusic.soundName==music&&SoundManager.currMusic.loopInterval==musicLoopInternal)
            {
                return;
            }
            if(attri.music.IndexOf("|")!=-1)
            {
                SoundManager.PlayMusicRandom(attri.music, attri.musicLoopInterval, 2.5f, 1f);
            }
            else
            {
                SoundManager.PlayMusic(attri.music, attri.musicLoopInterval, 2.5f, 1f);
            }            
        }

        /// <summary>
        /// null keeps whatever is playing, an empty string stops and clears the current music, and
        /// any other value is passed to PlayMusic.
        /// </summary>
        internal void SwitchMusic()
        {
            if (attri.music == null)
            {
                return;
            }
            if (attri.music == string.Empty)
            {
                if (SoundManager.currMusic != null)
                {
                    SoundManager.currMusic.DestoryAudio();
                    SoundManager.currMusic = null;
                }
            }
            else
            {
                PlayMusic(attri.music, attri.musicLoopInterval);    
            }
        }

		/// <summary>
		/// Forwards the clicked GameObject to the Lua view's onClick; for C# views nothing happens.
		/// </summary>
		protected void OnClickEvent(GameObject go)
        {
            if (attri.isLua)
            {
                LuaFunction f = luaView.GetLuaFunction("onClick");
                f.Call(luaView, go);
                f.Dispose();
            }
        }

        /// <summary>
        /// 当前界面请求隐藏
        /// </summary>
        public void HideSelf()
        {
            // Hiding goes through the view manager, which decides whether the view is cached and
            // calls DisappearStart.
            facade.viewCore.Hide(this);
        }

        /// <summary>
        /// Tears the view down without the hide tween or the disappear hooks.
        /// </summary>
        internal void DisposeImmediate()
        {
            DestroyStart();
        }

        /// <summary>
        /// A scene goes back to the previous scene; any other view asks to be hidden.
        /// </summary>
        protected void Back()
        {
            if(attri.isScene)
            {
                facade.viewCore.GoBackScene();
            }
            else
            {
                facade.viewCore.Hide(this);
            }
        }

        #region 事件侦听器

        
        /// <summary>
        /// Without luafunc the click goes to OnClickEvent and so to the Lua onClick. With luafunc
        /// it is stored on the listener and tracked in clickListeners; Dictionary.Add throws if the
        /// same GameObject is added twice, so call RemoveLuaClick first.
        /// </summary>
        public void AddLuaClick(GameObject go,LuaFunction luafunc=null,LuaTable luaTable=null)
        {
            if (go == null)
            {
                return;
            }
            if (luafunc == null)
            {
                EventTriggerListener.Get(go).onClick += this.OnClickEvent;
            }
            else
            {
                EventTriggerListener listener = EventTriggerListener.Get(go);
                listener.luaTable = luaTable;
                listener.onClickLua = luafunc;
                if (clickListeners == null)
                {
                    clickListeners = new Dictionary<GameObject, EventTriggerListener>();
                }
                clickListeners.Add(go, listener);
            }           
        }

        /// <summary>
        /// Only affects listeners registered with a Lua function; OnClickEvent subscriptions are
        /// left in place.
        /// </summary>
        public void RemoveLuaClick(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            EventTriggerListener listener = null;
            if(clickListeners != null && clickListeners.TryGetValue(go,out listener))
            {
                listener.Dispose();
                Destroy(listener);
                clickListeners.Remove(go);
            }
        }

        /// <summary>
        /// Disposes and destroys every tracked listener and drops the dictionary; called from
        /// DestroyStart, and safe to call again because it checks for null.
        /// </summary>
        public void ClearLuaClicks()
        {
            if (clickListeners!= null)
            {
                foreach (EventTriggerListener listener in clickListeners.Values)
                {
                    listener.Dispose();
                    Destroy(listener);
                }
                clickListeners = null;
            }
        }
        #endregion


        #region facade

        /// <summary>
        /// 发送一个控制器指令
        /// </summary>
        public void SendCommand(string controllerName, int cmdId, params object[] cmdArgs)
        {
            // Thin forwarders to the facade, so Lua code holding a view can reach commands,
            // notifications, proxies and other views.
            facade.SendCommand(controllerName, cmdId, cmdArgs);
        }


        public void AddObserver(Delegates.NotifierParamsObject observer, string notificationName)
        {
            facade.notificationCore.AddObserver(notificationName, observer);

        }

        public void RemoveObserver(Delegates.NotifierParamsObject observer, string notificationName)
        {
            // Skips removal when the notification core is already gone.
            if(facade.notificationCore!=null)
            {
                facade.notificationCore.RemoveObserver(notificationName, observer);
            }
        }
            
        /// <summary>
        /// 获取代理
        /// </summary>
        public T GetProxy<T>(string proxyName) where T : ProxyBase
        {
            return facade.proxyCore.GetProxy<T>(proxyName);
        }

		public void ShowView(string viewName)
		{
			facade.viewCore.ShowView(viewName);
		}

		public void HideView(string viewName)
		{
			facade.viewCore.HideView(viewName);
		}

        public void GoBackScene()
        {
            facade.viewCore.GoBackScene();
        }   
        #endregion
    }


}
