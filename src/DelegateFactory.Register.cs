/*
 * Builds four lookups for a fixed list of 78 delegate types. The first is a map keyed by
 * System.Type. The other three are the per-type statics of DelegateTraits<T>, TypeTraits<T> and
 * StackTraits<T>. For each listed type it hands out three factory members that share a suffix: the
 * creator (for example System_Action), a Check_ member and a Push_ member. The map wraps the
 * creator in a DelegateCreate, while DelegateTraits<T> receives that same creator directly, so
 * lookup by runtime Type and lookup by compile-time type reach one method. Register runs the four
 * blocks in a fixed sequence, with no branching and no return value.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using static LuaFramework.Delegates;

public partial class DelegateFactory
{
    /// <summary>
    /// Rebuilds every registration each time it is called and reads nothing back. The four blocks
    /// name the same types in the same order, so a line in one block can be checked against the
    /// matching line in each of the others. A type that should be reachable both by System.Type and
    /// through the generic traits needs a line in every block, plus the three factory members those
    /// lines name. Without any one of those members, this method does not compile.
    /// </summary>
    public static void Register()
    {
        // Emptying the map first means a second call to Register refills the same 78 keys rather
        // than building on entries left by an earlier call. Each key below is added exactly once,
        // and the list names no type twice. The generic traits further down are not cleared; they
        // are simply given their values again by the later blocks.
        dict.Clear();
        // Each entry pairs a delegate Type with a DelegateCreate made from the factory member
        // whose name spells that type with dots turned into underscores, so System.Action pairs
        // with System_Action. Looking up typeof(System.Action) therefore yields a DelegateCreate
        // that runs factory.System_Action. The map does no conversion of its own; it only picks a
        // creator by its Type key.
        dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
        // UnityAction is a separate delegate type from System.Action even though both take no
        // arguments and return nothing. It therefore gets its own key and its own creator. A
        // lookup with one type never returns the other's creator.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Closed generic delegates are separate keys. Predicate<int>, Action<int>, Comparison<int>
        // and Func<int,int> all take an int, yet each has its own creator. Only these exact type
        // arguments are served, so typeof(System.Action<System.Int64>) finds no entry here even
        // though Action<System.Int32> is registered. Creator names use the C# keyword for the
        // argument, Int32 becoming int, which is why Func<System.Int32, System.Int32> maps to
        // System_Func_int_int.
        dict.Add(typeof(System.Predicate<System.Int32>), new DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<System.Int32>), new DelegateCreate(factory.System_Action_int));
        dict.Add(typeof(System.Comparison<System.Int32>), new DelegateCreate(factory.System_Comparison_int));
        dict.Add(typeof(Func<System.Int32, System.Int32>), new DelegateCreate(factory.System_Func_int_int));
        // TweenCallback and TweenCallback<int> from DOTween are two unrelated delegate types. The
        // plain one takes no argument and the generic one takes one value. Each gets its own key
        // and creator, and the generic one's creator takes the _int suffix in the same keyword
        // form as the entries above.
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
        dict.Add(typeof(DG.Tweening.TweenCallback<System.Int32>), new DelegateCreate(factory.DG_Tweening_TweenCallback_int));
        // DOTween getters and setters come in pairs, one DOGetter<T> and one DOSetter<T> per value
        // type, with the getter always first. The numeric pairs cover float, double, int, uint,
        // long and ulong, each a distinct closed type. A request for DOGetter<System.Int32> never
        // reaches the long or float entry, and a type outside this run, such as
        // DOGetter<System.Int16>, has no creator at all.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Single>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Single>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Double>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Double>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int32>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int32>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.Int64>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.Int64>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        // The string pair is keyed on DOGetter<System.String> and DOSetter<System.String>. Its
        // creator names end in _string, using the same keyword form as the numeric entries before
        // it.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<System.String>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<System.String>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        // The Surrogates wrapper types live in DG.Tweening.Core.Surrogates and are different types
        // from UnityEngine.Vector2, Vector3, Vector4, Quaternion and Color.
        // DOGetter<Vector3Wrapper> and DOGetter<UnityEngine.Vector3> are therefore two unrelated
        // keys, and both are registered, the UnityEngine.Vector3 pair further down. Creator names
        // keep the full namespace of the type argument, which is why these names are far longer
        // than the numeric ones.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper));
        // Rect is a struct and RectOffset a class in UnityEngine, but registration treats them
        // alike. Each entry is keyed only on the closed DOGetter or DOSetter type, whatever kind
        // of type the argument is.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // The UnityEngine.Vector3 getter and setter close the DOTween run. The entries after them
        // are callback delegates declared inside engine and library classes.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        // Nested delegate types are keyed by their full nested Type. Their creator names join
        // namespace, outer class and delegate name with underscores, so Camera.CameraCallback
        // pairs with UnityEngine_Camera_CameraCallback. A delegate of the same short name nested
        // in another class would be a different key.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        dict.Add(typeof(UnityEngine.Canvas.WillRenderCanvases), new DelegateCreate(factory.UnityEngine_Canvas_WillRenderCanvases));
        // The three Application callbacks are separate nested delegate types with different
        // parameter lists: the advertising one takes an identifier and flags, the low-memory one
        // takes nothing, and the log one takes the message, stack trace and log type. Each
        // therefore needs its own entry, even though all three are declared on
        // UnityEngine.Application.
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // Func<System.Boolean> takes no argument and returns a bool. Its creator,
        // System_Func_bool, is distinct from the one for System.Action, although neither delegate
        // takes a parameter.
        dict.Add(typeof(Func<System.Boolean>), new DelegateCreate(factory.System_Func_bool));
        // The two AudioClip callbacks are nested in UnityEngine.AudioClip. One receives a float[]
        // buffer to fill with samples, and the other receives an int sample position. They are
        // keyed separately, and their creators are named after the outer class.
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // Action<UnityEngine.AsyncOperation> is keyed on that exact closed type. An Action over a
        // subclass of AsyncOperation is a different Type object and would not match this key,
        // because lookup goes by the key rather than by assignability.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        // The XML node-change handler, the XML schema validation handler and the regex
        // MatchEvaluator come from the .NET class library. MatchEvaluator takes a Match and
        // returns the replacement string. The delegate its creator yields therefore hands a value
        // back, unlike the two event handlers, which return nothing.
        dict.Add(typeof(System.Xml.XmlNodeChangedEventHandler), new DelegateCreate(factory.System_Xml_XmlNodeChangedEventHandler));
        dict.Add(typeof(System.Xml.Schema.ValidationEventHandler), new DelegateCreate(factory.System_Xml_Schema_ValidationEventHandler));
        dict.Add(typeof(System.Text.RegularExpressions.MatchEvaluator), new DelegateCreate(factory.System_Text_RegularExpressions_MatchEvaluator));
        // RectTransform.ReapplyDrivenProperties is a delegate nested in RectTransform that
        // receives the RectTransform concerned. It is keyed and named the same way as the Camera
        // and Canvas callbacks above.
        dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
        // InputField.OnValidateInput takes the current text, the insertion index and the typed
        // character, and returns a char. Like the getters and MatchEvaluator, it is an entry whose
        // delegate passes a result back to its caller.
        dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
        // Four closed UnityAction<T> types follow, for Vector2, float, string and bool. Each is
        // distinct from the plain UnityAction near the top. Their creators carry the argument in
        // the suffix, so UnityAction<System.Single> pairs with
        // UnityEngine_Events_UnityAction_float.
        dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Single>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_float));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.String>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_string));
        dict.Add(typeof(UnityEngine.Events.UnityAction<System.Boolean>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));
        // From here on, the keys are delegate types from the LuaFramework namespace, most of them
        // nested in LuaFramework.Delegates. The using static directive at the top brings that
        // class's nested types into scope unqualified, yet these keys are written with full names,
        // so they do not rely on the directive.
        dict.Add(typeof(LuaFramework.Delegates.NotifierParamsObject), new DelegateCreate(factory.LuaFramework_Delegates_NotifierParamsObject));
        dict.Add(typeof(LuaFramework.Delegates.Notifier), new DelegateCreate(factory.LuaFramework_Delegates_Notifier));
        // The key is Action over whatever type the bare name NotiData resolves to through this
        // file's using directives. Its creator, System_Action_NotiData, names the argument without
        // any namespace.
        dict.Add(typeof(System.Action<NotiData>), new DelegateCreate(factory.System_Action_NotiData));
        // The key is Action over an array of UnityEngine.Object. The alias at the top also makes
        // the bare name Object mean UnityEngine.Object in this file. The array shows in the
        // creator name only as a trailing s, System_Action_UnityEngine_Objects, and
        // Action<UnityEngine.Object> without the array would be a separate key with no entry.
        dict.Add(typeof(System.Action<UnityEngine.Object[]>), new DelegateCreate(factory.System_Action_UnityEngine_Objects));
        // OnTimePoint is nested in LuaFramework.TimePointUtils rather than in Delegates. Its key
        // and creator name reflect that outer class.
        dict.Add(typeof(LuaFramework.TimePointUtils.OnTimePoint), new DelegateCreate(factory.LuaFramework_TimePointUtils_OnTimePoint));
        dict.Add(typeof(LuaFramework.Delegates.NotifierString), new DelegateCreate(factory.LuaFramework_Delegates_NotifierString));
        dict.Add(typeof(LuaFramework.Delegates.NotifierBool), new DelegateCreate(factory.LuaFramework_Delegates_NotifierBool));
        // EventTriggerListener and DragEventTriggerListener each declare a nested VoidDelegate, so
        // the two are separate keys whose creators differ only in the outer class name. Every
        // creator here converts to the single DelegateCreate signature, so the compiler would also
        // accept a key paired with the wrong creator; only the matching names keep each key with
        // its own.
        dict.Add(typeof(LuaFramework.EventTriggerListener.VoidDelegate), new DelegateCreate(factory.LuaFramework_EventTriggerListener_VoidDelegate));
        dict.Add(typeof(LuaFramework.EventTriggerListener.BoolDelegate), new DelegateCreate(factory.LuaFramework_EventTriggerListener_BoolDelegate));
        dict.Add(typeof(LuaFramework.DragEventTriggerListener.Vector2Delegate), new DelegateCreate(factory.LuaFramework_DragEventTriggerListener_Vector2Delegate));
        dict.Add(typeof(LuaFramework.DragEventTriggerListener.VoidDelegate), new DelegateCreate(factory.LuaFramework_DragEventTriggerListener_VoidDelegate));
        // NotifierFloat through NotifierV3 continue the same pattern. A name with two suffixes,
        // such as NotifierGOIntBool or NotifierFloatFloat, is one delegate type with one key of
        // its own, not a combination of the shorter ones.
        dict.Add(typeof(LuaFramework.Delegates.NotifierFloat), new DelegateCreate(factory.LuaFramework_Delegates_NotifierFloat));
        dict.Add(typeof(LuaFramework.Delegates.NotifierInt), new DelegateCreate(factory.LuaFramework_Delegates_NotifierInt));
        dict.Add(typeof(LuaFramework.Delegates.NotifierGOInt), new DelegateCreate(factory.LuaFramework_Delegates_NotifierGOInt));
        dict.Add(typeof(LuaFramework.Delegates.NotifierGOIntBool), new DelegateCreate(factory.LuaFramework_Delegates_NotifierGOIntBool));
        dict.Add(typeof(LuaFramework.Delegates.NotifierFloatFloat), new DelegateCreate(factory.LuaFramework_Delegates_NotifierFloatFloat));
        dict.Add(typeof(LuaFramework.Delegates.NotifierBoolBool), new DelegateCreate(factory.LuaFramework_Delegates_NotifierBoolBool));
        dict.Add(typeof(LuaFramework.Delegates.NotifierIntInt), new DelegateCreate(factory.LuaFramework_Delegates_NotifierIntInt));
        dict.Add(typeof(LuaFramework.Delegates.NotifierStrVT3), new DelegateCreate(factory.LuaFramework_Delegates_NotifierStrVT3));
        dict.Add(typeof(LuaFramework.Delegates.NotifierGO), new DelegateCreate(factory.LuaFramework_Delegates_NotifierGO));
        dict.Add(typeof(LuaFramework.Delegates.NotifierBytes), new DelegateCreate(factory.LuaFramework_Delegates_NotifierBytes));
        // NotifierV3 ends the Type-keyed block, which holds 78 entries. The next three blocks
        // repeat these 78 types in the same order.
        dict.Add(typeof(LuaFramework.Delegates.NotifierV3), new DelegateCreate(factory.LuaFramework_Delegates_NotifierV3));
        // DelegateTraits<T> is generic, so each closed form such as DelegateTraits<System.Action>
        // has static storage of its own. Init is called once per type with the same method group
        // that the matching map entry wraps. Code that knows the delegate type at compile time can
        // reach the creator without going through the Type-keyed map.
        DelegateTraits<System.Action>.Init(factory.System_Action);
        DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
        DelegateTraits<System.Predicate<System.Int32>>.Init(factory.System_Predicate_int);
        DelegateTraits<System.Action<System.Int32>>.Init(factory.System_Action_int);
        DelegateTraits<System.Comparison<System.Int32>>.Init(factory.System_Comparison_int);
        DelegateTraits<Func<System.Int32, System.Int32>>.Init(factory.System_Func_int_int);
        DelegateTraits<DG.Tweening.TweenCallback>.Init(factory.DG_Tweening_TweenCallback);
        DelegateTraits<DG.Tweening.TweenCallback<System.Int32>>.Init(factory.DG_Tweening_TweenCallback_int);
        // The DOTween getters and setters get one closed DelegateTraits class per type argument.
        // DelegateTraits<DOGetter<System.Single>> and DelegateTraits<DOGetter<System.Double>> are
        // therefore separate classes, each initialised by its own call.
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(factory.DG_Tweening_Core_DOGetter_float);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(factory.DG_Tweening_Core_DOSetter_float);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(factory.DG_Tweening_Core_DOGetter_double);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(factory.DG_Tweening_Core_DOSetter_double);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(factory.DG_Tweening_Core_DOGetter_int);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(factory.DG_Tweening_Core_DOSetter_int);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(factory.DG_Tweening_Core_DOGetter_uint);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(factory.DG_Tweening_Core_DOSetter_uint);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(factory.DG_Tweening_Core_DOGetter_long);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(factory.DG_Tweening_Core_DOSetter_long);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(factory.DG_Tweening_Core_DOGetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(factory.DG_Tweening_Core_DOSetter_ulong);
        DelegateTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(factory.DG_Tweening_Core_DOGetter_string);
        DelegateTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(factory.DG_Tweening_Core_DOSetter_string);
        DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
        DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
        DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
        DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
        DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
        DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
        DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
        DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
        DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper);
        DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(factory.UnityEngine_Camera_CameraCallback);
        DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.UnityEngine_Canvas_WillRenderCanvases);
        DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.UnityEngine_Application_AdvertisingIdentifierCallback);
        DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.UnityEngine_Application_LowMemoryCallback);
        DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);
        DelegateTraits<Func<System.Boolean>>.Init(factory.System_Func_bool);
        DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.UnityEngine_AudioClip_PCMReaderCallback);
        DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.UnityEngine_AudioClip_PCMSetPositionCallback);
        DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.System_Action_UnityEngine_AsyncOperation);
        DelegateTraits<System.Xml.XmlNodeChangedEventHandler>.Init(factory.System_Xml_XmlNodeChangedEventHandler);
        DelegateTraits<System.Xml.Schema.ValidationEventHandler>.Init(factory.System_Xml_Schema_ValidationEventHandler);
        DelegateTraits<System.Text.RegularExpressions.MatchEvaluator>.Init(factory.System_Text_RegularExpressions_MatchEvaluator);
        DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
        DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
        DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Single>>.Init(factory.UnityEngine_Events_UnityAction_float);
        DelegateTraits<UnityEngine.Events.UnityAction<System.String>>.Init(factory.UnityEngine_Events_UnityAction_string);
        DelegateTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(factory.UnityEngine_Events_UnityAction_bool);
        // The LuaFramework delegates get their DelegateTraits Init calls in the same order as
        // their map entries. A type added to the map block can be matched here at the same
        // position.
        DelegateTraits<LuaFramework.Delegates.NotifierParamsObject>.Init(factory.LuaFramework_Delegates_NotifierParamsObject);
        DelegateTraits<LuaFramework.Delegates.Notifier>.Init(factory.LuaFramework_Delegates_Notifier);
        DelegateTraits<System.Action<NotiData>>.Init(factory.System_Action_NotiData);
        DelegateTraits<System.Action<UnityEngine.Object[]>>.Init(factory.System_Action_UnityEngine_Objects);
        DelegateTraits<LuaFramework.TimePointUtils.OnTimePoint>.Init(factory.LuaFramework_TimePointUtils_OnTimePoint);
        DelegateTraits<LuaFramework.Delegates.NotifierString>.Init(factory.LuaFramework_Delegates_NotifierString);
        DelegateTraits<LuaFramework.Delegates.NotifierBool>.Init(factory.LuaFramework_Delegates_NotifierBool);
        DelegateTraits<LuaFramework.EventTriggerListener.VoidDelegate>.Init(factory.LuaFramework_EventTriggerListener_VoidDelegate);
        DelegateTraits<LuaFramework.EventTriggerListener.BoolDelegate>.Init(factory.LuaFramework_EventTriggerListener_BoolDelegate);
        DelegateTraits<LuaFramework.DragEventTriggerListener.Vector2Delegate>.Init(factory.LuaFramework_DragEventTriggerListener_Vector2Delegate);
        DelegateTraits<LuaFramework.DragEventTriggerListener.VoidDelegate>.Init(factory.LuaFramework_DragEventTriggerListener_VoidDelegate);
        DelegateTraits<LuaFramework.Delegates.NotifierFloat>.Init(factory.LuaFramework_Delegates_NotifierFloat);
        DelegateTraits<LuaFramework.Delegates.NotifierInt>.Init(factory.LuaFramework_Delegates_NotifierInt);
        DelegateTraits<LuaFramework.Delegates.NotifierGOInt>.Init(factory.LuaFramework_Delegates_NotifierGOInt);
        DelegateTraits<LuaFramework.Delegates.NotifierGOIntBool>.Init(factory.LuaFramework_Delegates_NotifierGOIntBool);
        DelegateTraits<LuaFramework.Delegates.NotifierFloatFloat>.Init(factory.LuaFramework_Delegates_NotifierFloatFloat);
        DelegateTraits<LuaFramework.Delegates.NotifierBoolBool>.Init(factory.LuaFramework_Delegates_NotifierBoolBool);
        DelegateTraits<LuaFramework.Delegates.NotifierIntInt>.Init(factory.LuaFramework_Delegates_NotifierIntInt);
        DelegateTraits<LuaFramework.Delegates.NotifierStrVT3>.Init(factory.LuaFramework_Delegates_NotifierStrVT3);
        DelegateTraits<LuaFramework.Delegates.NotifierGO>.Init(factory.LuaFramework_Delegates_NotifierGO);
        DelegateTraits<LuaFramework.Delegates.NotifierBytes>.Init(factory.LuaFramework_Delegates_NotifierBytes);
        DelegateTraits<LuaFramework.Delegates.NotifierV3>.Init(factory.LuaFramework_Delegates_NotifierV3);
        // TypeTraits<T> receives the Check_ member for each type instead of the creator. Its name
        // is the creator name with Check_ in front, so Check_System_Action goes with
        // System_Action. A type that has a creator but no Check_ member cannot get a line in this
        // block without that member being added to the factory.
        TypeTraits<System.Action>.Init(factory.Check_System_Action);
        TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
        TypeTraits<System.Predicate<System.Int32>>.Init(factory.Check_System_Predicate_int);
        TypeTraits<System.Action<System.Int32>>.Init(factory.Check_System_Action_int);
        TypeTraits<System.Comparison<System.Int32>>.Init(factory.Check_System_Comparison_int);
        TypeTraits<Func<System.Int32, System.Int32>>.Init(factory.Check_System_Func_int_int);
        TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
        TypeTraits<DG.Tweening.TweenCallback<System.Int32>>.Init(factory.Check_DG_Tweening_TweenCallback_int);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Single>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
        TypeTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
        TypeTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
        TypeTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
        TypeTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
        TypeTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
        TypeTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
        TypeTraits<DG.Tweening.Core.DOGetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
        TypeTraits<DG.Tweening.Core.DOSetter<System.String>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
        TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
        TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
        TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
        TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
        TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
        TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
        TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
        TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
        TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper);
        TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        // The nested Unity callbacks, the .NET library handlers and the UnityAction<T> types get
        // their Check_ members at the same positions they hold in the two blocks above.
        TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
        TypeTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.Check_UnityEngine_Canvas_WillRenderCanvases);
        TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
        TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.Check_UnityEngine_Application_LowMemoryCallback);
        TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
        TypeTraits<Func<System.Boolean>>.Init(factory.Check_System_Func_bool);
        TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
        TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
        TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(factory.Check_System_Action_UnityEngine_AsyncOperation);
        TypeTraits<System.Xml.XmlNodeChangedEventHandler>.Init(factory.Check_System_Xml_XmlNodeChangedEventHandler);
        TypeTraits<System.Xml.Schema.ValidationEventHandler>.Init(factory.Check_System_Xml_Schema_ValidationEventHandler);
        TypeTraits<System.Text.RegularExpressions.MatchEvaluator>.Init(factory.Check_System_Text_RegularExpressions_MatchEvaluator);
        TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
        TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
        TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2);
        TypeTraits<UnityEngine.Events.UnityAction<System.Single>>.Init(factory.Check_UnityEngine_Events_UnityAction_float);
        TypeTraits<UnityEngine.Events.UnityAction<System.String>>.Init(factory.Check_UnityEngine_Events_UnityAction_string);
        TypeTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);
        TypeTraits<LuaFramework.Delegates.NotifierParamsObject>.Init(factory.Check_LuaFramework_Delegates_NotifierParamsObject);
        TypeTraits<LuaFramework.Delegates.Notifier>.Init(factory.Check_LuaFramework_Delegates_Notifier);
        TypeTraits<System.Action<NotiData>>.Init(factory.Check_System_Action_NotiData);
        // The Check_ member for Action<UnityEngine.Object[]> ends in UnityEngine_Objects, the same
        // trailing-s form its creator uses for the array argument.
        TypeTraits<System.Action<UnityEngine.Object[]>>.Init(factory.Check_System_Action_UnityEngine_Objects);
        TypeTraits<LuaFramework.TimePointUtils.OnTimePoint>.Init(factory.Check_LuaFramework_TimePointUtils_OnTimePoint);
        TypeTraits<LuaFramework.Delegates.NotifierString>.Init(factory.Check_LuaFramework_Delegates_NotifierString);
        TypeTraits<LuaFramework.Delegates.NotifierBool>.Init(factory.Check_LuaFramework_Delegates_NotifierBool);
        TypeTraits<LuaFramework.EventTriggerListener.VoidDelegate>.Init(factory.Check_LuaFramework_EventTriggerListener_VoidDelegate);
        TypeTraits<LuaFramework.EventTriggerListener.BoolDelegate>.Init(factory.Check_LuaFramework_EventTriggerListener_BoolDelegate);
        TypeTraits<LuaFramework.DragEventTriggerListener.Vector2Delegate>.Init(factory.Check_LuaFramework_DragEventTriggerListener_Vector2Delegate);
        TypeTraits<LuaFramework.DragEventTriggerListener.VoidDelegate>.Init(factory.Check_LuaFramework_DragEventTriggerListener_VoidDelegate);
        TypeTraits<LuaFramework.Delegates.NotifierFloat>.Init(factory.Check_LuaFramework_Delegates_NotifierFloat);
        TypeTraits<LuaFramework.Delegates.NotifierInt>.Init(factory.Check_LuaFramework_Delegates_NotifierInt);
        TypeTraits<LuaFramework.Delegates.NotifierGOInt>.Init(factory.Check_LuaFramework_Delegates_NotifierGOInt);
        TypeTraits<LuaFramework.Delegates.NotifierGOIntBool>.Init(factory.Check_LuaFramework_Delegates_NotifierGOIntBool);
        TypeTraits<LuaFramework.Delegates.NotifierFloatFloat>.Init(factory.Check_LuaFramework_Delegates_NotifierFloatFloat);
        TypeTraits<LuaFramework.Delegates.NotifierBoolBool>.Init(factory.Check_LuaFramework_Delegates_NotifierBoolBool);
        TypeTraits<LuaFramework.Delegates.NotifierIntInt>.Init(factory.Check_LuaFramework_Delegates_NotifierIntInt);
        TypeTraits<LuaFramework.Delegates.NotifierStrVT3>.Init(factory.Check_LuaFramework_Delegates_NotifierStrVT3);
        TypeTraits<LuaFramework.Delegates.NotifierGO>.Init(factory.Check_LuaFramework_Delegates_NotifierGO);
        TypeTraits<LuaFramework.Delegates.NotifierBytes>.Init(factory.Check_LuaFramework_Delegates_NotifierBytes);
        TypeTraits<LuaFramework.Delegates.NotifierV3>.Init(factory.Check_LuaFramework_Delegates_NotifierV3);
        // StackTraits<T> is filled by assigning its Push member directly rather than through an
        // Init call. Each Push_ method group is converted to the type of Push, and each closed
        // StackTraits<T> has its own Push. StackTraits<System.Action>.Push and
        // StackTraits<UnityEngine.Events.UnityAction>.Push are therefore independent, and a second
        // Register call assigns both again.
        StackTraits<System.Action>.Push = factory.Push_System_Action;
        StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
        StackTraits<System.Predicate<System.Int32>>.Push = factory.Push_System_Predicate_int;
        StackTraits<System.Action<System.Int32>>.Push = factory.Push_System_Action_int;
        StackTraits<System.Comparison<System.Int32>>.Push = factory.Push_System_Comparison_int;
        StackTraits<Func<System.Int32, System.Int32>>.Push = factory.Push_System_Func_int_int;
        StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
        StackTraits<DG.Tweening.TweenCallback<System.Int32>>.Push = factory.Push_DG_Tweening_TweenCallback_int;
        // The DOTween getter and setter pushes keep the same getter-then-setter pairing and type
        // order as every earlier block.
        StackTraits<DG.Tweening.Core.DOGetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
        StackTraits<DG.Tweening.Core.DOSetter<System.Single>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
        StackTraits<DG.Tweening.Core.DOGetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
        StackTraits<DG.Tweening.Core.DOSetter<System.Double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
        StackTraits<DG.Tweening.Core.DOGetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
        StackTraits<DG.Tweening.Core.DOSetter<System.Int32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
        StackTraits<DG.Tweening.Core.DOGetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
        StackTraits<DG.Tweening.Core.DOSetter<System.UInt32>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
        StackTraits<DG.Tweening.Core.DOGetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
        StackTraits<DG.Tweening.Core.DOSetter<System.Int64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
        StackTraits<DG.Tweening.Core.DOGetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
        StackTraits<DG.Tweening.Core.DOSetter<System.UInt64>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
        StackTraits<DG.Tweening.Core.DOGetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
        StackTraits<DG.Tweening.Core.DOSetter<System.String>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
        StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper;
        StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper;
        StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper;
        StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper;
        StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper;
        StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper;
        StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper;
        StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper;
        StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper;
        StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
        StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
        StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
        // The pushes for nested Unity callbacks and .NET library delegates use Push_ followed by
        // the same underscore-joined full name as the creator.
        StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
        StackTraits<UnityEngine.Canvas.WillRenderCanvases>.Push = factory.Push_UnityEngine_Canvas_WillRenderCanvases;
        StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
        StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
        StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
        StackTraits<Func<System.Boolean>>.Push = factory.Push_System_Func_bool;
        StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
        StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
        StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
        StackTraits<System.Xml.XmlNodeChangedEventHandler>.Push = factory.Push_System_Xml_XmlNodeChangedEventHandler;
        StackTraits<System.Xml.Schema.ValidationEventHandler>.Push = factory.Push_System_Xml_Schema_ValidationEventHandler;
        StackTraits<System.Text.RegularExpressions.MatchEvaluator>.Push = factory.Push_System_Text_RegularExpressions_MatchEvaluator;
        StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
        StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
        StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2;
        StackTraits<UnityEngine.Events.UnityAction<System.Single>>.Push = factory.Push_UnityEngine_Events_UnityAction_float;
        StackTraits<UnityEngine.Events.UnityAction<System.String>>.Push = factory.Push_UnityEngine_Events_UnityAction_string;
        StackTraits<UnityEngine.Events.UnityAction<System.Boolean>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
        StackTraits<LuaFramework.Delegates.NotifierParamsObject>.Push = factory.Push_LuaFramework_Delegates_NotifierParamsObject;
        StackTraits<LuaFramework.Delegates.Notifier>.Push = factory.Push_LuaFramework_Delegates_Notifier;
        StackTraits<System.Action<NotiData>>.Push = factory.Push_System_Action_NotiData;
        StackTraits<System.Action<UnityEngine.Object[]>>.Push = factory.Push_System_Action_UnityEngine_Objects;
        StackTraits<LuaFramework.TimePointUtils.OnTimePoint>.Push = factory.Push_LuaFramework_TimePointUtils_OnTimePoint;
        StackTraits<LuaFramework.Delegates.NotifierString>.Push = factory.Push_LuaFramework_Delegates_NotifierString;
        StackTraits<LuaFramework.Delegates.NotifierBool>.Push = factory.Push_LuaFramework_Delegates_NotifierBool;
        StackTraits<LuaFramework.EventTriggerListener.VoidDelegate>.Push = factory.Push_LuaFramework_EventTriggerListener_VoidDelegate;
        StackTraits<LuaFramework.EventTriggerListener.BoolDelegate>.Push = factory.Push_LuaFramework_EventTriggerListener_BoolDelegate;
        StackTraits<LuaFramework.DragEventTriggerListener.Vector2Delegate>.Push = factory.Push_LuaFramework_DragEventTriggerListener_Vector2Delegate;
        // The push for the drag listener's VoidDelegate is a separate member from the one for
        // EventTriggerListener.VoidDelegate, matching the separate keys in the map.
        StackTraits<LuaFramework.DragEventTriggerListener.VoidDelegate>.Push = factory.Push_LuaFramework_DragEventTriggerListener_VoidDelegate;
        StackTraits<LuaFramework.Delegates.NotifierFloat>.Push = factory.Push_LuaFramework_Delegates_NotifierFloat;
        StackTraits<LuaFramework.Delegates.NotifierInt>.Push = factory.Push_LuaFramework_Delegates_NotifierInt;
        StackTraits<LuaFramework.Delegates.NotifierGOInt>.Push = factory.Push_LuaFramework_Delegates_NotifierGOInt;
        StackTraits<LuaFramework.Delegates.NotifierGOIntBool>.Push = factory.Push_LuaFramework_Delegates_NotifierGOIntBool;
        StackTraits<LuaFramework.Delegates.NotifierFloatFloat>.Push = factory.Push_LuaFramework_Delegates_NotifierFloatFloat;
        StackTraits<LuaFramework.Delegates.NotifierBoolBool>.Push = factory.Push_LuaFramework_Delegates_NotifierBoolBool;
        StackTraits<LuaFramework.Delegates.NotifierIntInt>.Push = factory.Push_LuaFramework_Delegates_NotifierIntInt;
        StackTraits<LuaFramework.Delegates.NotifierStrVT3>.Push = factory.Push_LuaFramework_Delegates_NotifierStrVT3;
        StackTraits<LuaFramework.Delegates.NotifierGO>.Push = factory.Push_LuaFramework_Delegates_NotifierGO;
        StackTraits<LuaFramework.Delegates.NotifierBytes>.Push = factory.Push_LuaFramework_Delegates_NotifierBytes;
        // After this last assignment, each of the 78 types has received from this method one map
        // entry, one DelegateTraits Init call, one TypeTraits Init call and one StackTraits Push
        // value.
        StackTraits<LuaFramework.Delegates.NotifierV3>.Push = factory.Push_LuaFramework_Delegates_NotifierV3;
    }
}
