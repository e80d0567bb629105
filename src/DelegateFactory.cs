/*
 * Holds the shared state of a factory that turns Lua functions into .NET delegates. That state is
 * a lookup from a delegate type to the routine that creates it, a single factory instance, and a
 * set of static fields. Each field is typed by one delegate signature, covering plain actions and
 * predicates, DOTween getters and setters, Unity engine callbacks, XML and regex handlers, UI
 * events and the Delegates notifier types. Init is the single entry point and does its work by
 * calling Register. Because static field initializers run before any static method of the class,
 * dict and factory already exist when Register runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using LuaFramework;
using LuaInterface;
using System.Xml.Schema;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Text.RegularExpressions;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using Debugger = UnityEngine.Debug;

public partial class DelegateFactory {

    /// <summary>
    /// Builds a delegate from a Lua function, a Lua table and a flag. The result is typed as the
    /// base Delegate so that one signature can serve every delegate type kept in dict, and it needs
    /// a cast to the concrete type before it can be called with typed arguments.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Maps each delegate type to the routine that creates it, so one lookup by Type picks the
    /// creator; as a Dictionary it holds at most one creator per type.
    /// </summary>
    static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    /// <summary>
    /// Single instance, made through the empty public constructor below when the class is first
    /// used.
    /// </summary>
    static DelegateFactory factory = new DelegateFactory();

    /// <summary>
    /// Each field from here on is private, static and typed by one delegate signature; until
    /// something assigns it, it holds null, and invoking it then would throw
    /// NullReferenceException.
    /// </summary>
    private static Action s_VoidDelegate;
    private static UnityAction s_UIEventDelegate;
    private static Predicate<Int32> s_Predicate_int_hotfix;
    private static Action<Int32> s_Action_int_hotfix;
    private static Comparison<Int32> s_Comparison_int_hotfix;
    private static Func<Int32, Int32> s_Func_int_int_hotfix;
    private static TweenCallback s_TweenCallback_hotfix;
    private static TweenCallback<Int32> s_TweenCallback_int_hotfix;
    /// <summary>
    /// Getter and setter pairs follow the DOTween DOGetter and DOSetter signatures, one pair per
    /// value type: numeric types, string, the Wrapper types, Rect, RectOffset and Vector3.
    /// </summary>
    private static DOGetter<Single> s_DOGetter_float_hotfix;
    private static DOSetter<Single> s_DOSetter_float_hotfix;
    private static DOGetter<Double> s_DOGetter_double_hotfix;
    private static DOSetter<Double> s_DOSetter_double_hotfix;
    private static DOGetter<Int32> s_DOGetter_int_hotfix;
    private static DOSetter<Int32> s_DOSetter_int_hotfix;
    private static DOGetter<UInt32> s_DOGetter_uint_hotfix;
    private static DOSetter<UInt32> s_DOSetter_uint_hotfix;
    private static DOGetter<Int64> s_DOGetter_long_hotfix;
    private static DOSetter<Int64> s_DOSetter_long_hotfix;
    private static DOGetter<UInt64> s_DOGetter_ulong_hotfix;
    private static DOSetter<UInt64> s_DOSetter_ulong_hotfix;
    private static DOGetter<String> s_DOGetter_string_hotfix;
    private static DOSetter<String> s_DOSetter_string_hotfix;
    private static DOGetter<Vector2Wrapper> s_DOGetter_Vector2Wrapper_hotfix;
    private static DOSetter<Vector2Wrapper> s_DOSetter_Vector2Wrapper_hotfix;
    private static DOGetter<Vector3Wrapper> s_DOGetter_Vector3Wrapper_hotfix;
    private static DOSetter<Vector3Wrapper> s_DOSetter_Vector3Wrapper_hotfix;
    private static DOGetter<Vector4Wrapper> s_DOGetter_Vector4Wrapper_hotfix;
    private static DOSetter<Vector4Wrapper> s_DOSetter_Vector4Wrapper_hotfix;
    private static DOGetter<QuaternionWrapper> s_DOGetter_QuaternionWrapper_hotfix;
    private static DOSetter<QuaternionWrapper> s_DOSetter_QuaternionWrapper_hotfix;
    private static DOGetter<ColorWrapper> s_DOGetter_ColorWrapper_hotfix;
    private static DOSetter<ColorWrapper> s_DOSetter_ColorWrapper_hotfix;
    private static DOGetter<Rect> s_DOGetter_Rect_hotfix;
    private static DOSetter<Rect> s_DOSetter_Rect_hotfix;
    private static DOGetter<RectOffset> s_DOGetter_RectOffset_hotfix;
    private static DOSetter<RectOffset> s_DOSetter_RectOffset_hotfix;
    private static DOGetter<Vector3> s_DOGetter_Vector3_hotfix;
    private static DOSetter<Vector3> s_DOSetter_Vector3_hotfix;
    /// <summary>
    /// Unity engine callback signatures for camera, canvas, application, audio streaming and async
    /// operations.
    /// </summary>
    private static Camera.CameraCallback s_CameraCallback_hotfix;
    private static Canvas.WillRenderCanvases s_WillRenderCanvases_hotfix;
    private static Application.AdvertisingIdentifierCallback s_AdvertisingIdentifierCallback_hotfix;
    private static Application.LowMemoryCallback s_LowMemoryCallback_hotfix;
    private static Application.LogCallback s_LogCallback_hotfix;
    private static Func<Boolean> s_Func_bool_hotfix;
    private static AudioClip.PCMReaderCallback s_PCMReaderCallback_hotfix;
    private static AudioClip.PCMSetPositionCallback s_PCMSetPositionCallback_hotfix;
    private static Action<AsyncOperation> s_Action_AsyncOperation_hotfix;
    /// <summary>
    /// Handlers for System.Xml node changes, schema validation and regex match evaluation.
    /// </summary>
    private static XmlNodeChangedEventHandler s_XmlNodeChangedEventHandler_hotfix;
    private static ValidationEventHandler s_ValidationEventHandler_hotfix;
    private static MatchEvaluator s_MatchEvaluator_hotfix;
    private static RectTransform.ReapplyDrivenProperties s_ReapplyDrivenProperties_hotfix;
    private static InputField.OnValidateInput s_OnValidateInput_hotfix;
    private static UnityAction<Vector2> s_UnityAction_Vector2_hotfix;
    private static UnityAction<float> s_UnityAction_float_hotfix;
    private static UnityAction<String> s_UnityAction_string_hotfix;
    private static UnityAction<bool> s_UnityAction_bool_hotfix;
    /// <summary>
    /// From here the signatures come mostly from the Delegates, EventTriggerListener,
    /// DragEventTriggerListener and TimePointUtils types.
    /// </summary>
    private static Delegates.NotifierParamsObject s_NotifierParamsObject_hotfix;
    private static Delegates.Notifier s_Notifier_hotfix;
    private static Action<NotiData> s_Action_NotiData_hotfix;
    private static Action<UnityEngine.Object[]> s_Action_UnityEngine_Object__hotfix;
    private static TimePointUtils.OnTimePoint s_OnTimePoint_hotfix;
    private static Delegates.NotifierString s_NotifierString_hotfix;
    private static Delegates.NotifierBool s_NotifierBool_hotfix;
    private static EventTriggerListener.VoidDelegate s_VoidDelegate_hotfix;
    private static EventTriggerListener.BoolDelegate s_BoolDelegate_hotfix;
    private static DragEventTriggerListener.Vector2Delegate s_Vector2Delegate_hotfix;
    /// <summary>
    /// Named with a 2 because s_VoidDelegate_hotfix already holds
    /// EventTriggerListener.VoidDelegate, a different type with the same short name.
    /// </summary>
    private static DragEventTriggerListener.VoidDelegate s_VoidDelegate2_hotfix;
    private static Delegates.NotifierFloat s_NotifierFloat_hotfix;
    private static Delegates.NotifierInt s_NotifierInt_hotfix;
    private static Delegates.NotifierGOInt s_NotifierGOInt_hotfix;
    private static Delegates.NotifierGOIntBool s_NotifierGOIntBool_hotfix;
    private static Delegates.NotifierFloatFloat s_NotifierFloatFloat_hotfix;
    private static Delegates.NotifierBoolBool s_NotifierBoolBool_hotfix;
    private static Delegates.NotifierIntInt s_NotifierIntInt_hotfix;
    private static Delegates.NotifierStrVT3 s_NotifierStrVT3_hotfix;
    private static Delegates.NotifierGO s_NotifierGO_hotfix;
    private static Delegates.NotifierV3 s_NotifierV3_hotfix;

    /// <summary>
    /// Empty, since every field declared here is static and the instance in factory carries none of
    /// this state.
    /// </summary>
    public DelegateFactory() {
    }

    /// <summary>
    /// Does nothing beyond calling Register, so whatever Register sets up runs again on each call
    /// to Init.
    /// </summary>
    public static void Init() {
        Register();
    }
}
