/*
 * Turns Lua functions into typed C# delegates so that Lua code can be passed wherever C# expects
 * one of these delegates. The delegate types covered are DOTween getters and setters, Unity engine
 * callbacks, and System, XML and regex delegates. Each delegate type has a factory that returns
 * one of three shapes: a no-op stub when the Lua function is null, a wrapper bound to the function
 * alone, or a wrapper bound to the function plus a Lua table passed as self. Paired Check_ methods
 * ask TypeChecker whether a slot on a Lua stack fits that delegate type, and Push_ methods hand a
 * delegate to ToLua.Push for the same Lua state. Each non-null factory call builds a new _Event
 * wrapper, so wrappers are not shared between calls.
 */
using System;
using LuaInterface;
using DG.Tweening.Core;
using UnityEngine;
using System.Xml;
using System.Xml.Schema;
using System.Text.RegularExpressions;

public partial class DelegateFactory
{
    /// <summary>
    /// Factory for DOGetter&lt;Rect&gt;. The flag chooses whether the wrapper invokes func alone
    /// through Call or together with self through CallWithSelf. When flag is false, self is never
    /// passed on, so its value does not matter.
    /// </summary>
    public DOGetter<Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        // With no Lua function the result is still a usable delegate rather than null, so callers
        // can invoke it without a null check. Example: invoking it returns default(Rect), whose x,
        // y, width and height are all 0.
        if (func == null)
        {
            DOGetter<Rect> fn = delegate
            {
                return default(Rect);
            };
            return fn;
        }
        else if (!flag)
        {
            // The one-argument constructor binds only func, which matches binding the Call entry
            // point on the next line.
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            // Converting the method group target.Call creates a delegate whose Target is this new
            // wrapper instance. Two factory calls with the same func therefore return delegates
            // that do not compare equal. Removing one from an event needs the exact instance
            // returned here.
            DOGetter<Rect> d = target.Call;
            // The wrapper's method field receives d.Method, the MethodInfo of Call. The wrapper
            // thereby records which of its two entry points the returned delegate is bound to.
            target.method = d.Method;
            return d;
        }
        else
        {
            // With flag true, self is handed to the wrapper along with func, and CallWithSelf is
            // bound instead of Call.
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DOGetter<Rect> d = target.CallWithSelf;
            // Here method holds the MethodInfo of CallWithSelf, so for the same func this field
            // differs between the two branches.
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Returns whatever TypeChecker.CheckDelegateType reports for the value at index pos on Lua
    /// state L, checked against typeof(DOGetter&lt;Rect&gt;). This method adds no checks of its
    /// own.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<Rect>), L, pos);
    }

    /// <summary>
    /// Forwards to ToLua.Push on state L. The only thing this method adds is fixing the static
    /// argument type to DOGetter&lt;Rect&gt;.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DOGetter<Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter counterpart of the Rect getter factory, with the same three branches chosen by func
    /// and flag.
    /// </summary>
    public DOSetter<Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The null-function stub accepts one Rect and discards it, so any value written
            // through it is dropped.
            DOSetter<Rect> fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DOSetter<Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            // As in the getter, the setter built here is bound to CallWithSelf, so self travels
            // with every write.
            DOSetter<Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DOSetter<Rect> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// RectOffset is a class, so the null-function stub below returns a null reference rather than
    /// an empty instance. Code reading through a stub getter must therefore handle null.
    /// </summary>
    public DOGetter<RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<RectOffset> fn = delegate
            {
                // Example: with func null, invoking the result gives null. The Rect and Vector3
                // getters differ: their stubs give all-zero structs.
                return null;
            };
            return fn;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DOGetter<RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DOGetter<RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        // Same delegation to TypeChecker as the other Check_ methods, but against
        // DOGetter<RectOffset>.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DOGetter<RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for DOSetter&lt;RectOffset&gt;, following the same null, Call and CallWithSelf
    /// branches as the Rect setter.
    /// </summary>
    public DOSetter<RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The stub receives a RectOffset reference, which may be null, and never dereferences
            // it, so a null argument cannot fail here.
            DOSetter<RectOffset> fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DOSetter<RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DOSetter<RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DOSetter<RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Getter factory for Vector3. Only the element type and the stub's default value differ from
    /// the Rect getter.
    /// </summary>
    public DOGetter<Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<Vector3> fn = delegate
            {
                // default(Vector3) is (0, 0, 0). Example: a caller that reads a position through
                // the stub gets the origin.
                return default(Vector3);
            };
            return fn;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DOGetter<Vector3> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
            DOGetter<Vector3> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        // Delegates to TypeChecker with typeof(DOGetter<Vector3>), so a getter for another element
        // type is judged against a different type.
        return TypeChecker.CheckDelegateType(typeof(DOGetter<Vector3>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DOGetter<Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector3 setter factory. Its null-function stub takes one Vector3 and ignores it.
    /// </summary>
    public DOSetter<Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<Vector3> fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DOSetter<Vector3> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
            // With flag true, self is bound together with func in the wrapper, the same as in
            // every other factory.
            DOSetter<Vector3> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<Vector3>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DOSetter<Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Camera.CameraCallback takes one Camera argument. The null-function stub drops that argument
    /// and returns.
    /// </summary>
    public Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Camera.CameraCallback fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            Camera.CameraCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
            Camera.CameraCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        // Checks a stack slot against Camera.CameraCallback through TypeChecker, the same way as
        // the DOTween delegates above.
        return TypeChecker.CheckDelegateType(typeof(Camera.CameraCallback), L, pos);
    }

    void Push_UnityEngine_Camera_CameraCallback(IntPtr L, Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Canvas.WillRenderCanvases takes no parameters, so its stub is an anonymous delegate without
    /// a parameter list, like the getter stubs.
    /// </summary>
    public Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Canvas.WillRenderCanvases fn = delegate
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            // Wrapper bound to func alone, with Call as the entry point for this parameterless
            // callback.
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
            Canvas.WillRenderCanvases d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
            Canvas.WillRenderCanvases d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Canvas.WillRenderCanvases), L, pos);
    }

    void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, Canvas.WillRenderCanvases o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AdvertisingIdentifierCallback takes three arguments. Its stub names them param0 to param2
    /// and ignores all three.
    /// </summary>
    public Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Application.AdvertisingIdentifierCallback fn =(param0,param1,param2)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            Application.AdvertisingIdentifierCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            // CallWithSelf is bound here, so self is supplied on each invocation along with the
            // three callback arguments.
            Application.AdvertisingIdentifierCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Application.AdvertisingIdentifierCallback), L, pos);
    }

    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// LowMemoryCallback is parameterless, so its stub uses the same parameterless
    /// anonymous-delegate form as the canvas callback.
    /// </summary>
    public Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Application.LowMemoryCallback fn = delegate
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
            Application.LowMemoryCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            Application.LowMemoryCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        // The type passed to TypeChecker is Application.LowMemoryCallback, which keeps this check
        // separate from the other Application callbacks.
        return TypeChecker.CheckDelegateType(typeof(Application.LowMemoryCallback), L, pos);
    }

    void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Application.LogCallback takes three arguments, so, like the advertising callback, its stub
    /// lists param0 to param2 and discards them.
    /// </summary>
    public Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Application.LogCallback fn =(param0,param1,param2)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            // Call is bound on a wrapper built from func alone, so the log callback is invoked
            // without self.
            Application.LogCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
            Application.LogCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Application.LogCallback), L, pos);
    }

    void Push_UnityEngine_Application_LogCallback(IntPtr L, Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Func&lt;bool&gt;, the first delegate in this group that returns a value to its
    /// C# caller.
    /// </summary>
    public Func<bool> System_Func_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Func<bool> fn = delegate
            {
                // A missing function answers false. Example: if code polls a Func<bool> built with
                // func null until it returns true, it never gets true.
                return false;
            };
            return fn;
        }
        else if (!flag)
        {
            System_Func_bool_Event target = new System_Func_bool_Event(func);
            Func<bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_bool_Event target = new System_Func_bool_Event(func, self);
            Func<bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<bool>), L, pos);
    }

    void Push_System_Func_bool(IntPtr L, Func<bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AudioClip.PCMReaderCallback receives one float array. The null-function stub writes nothing
    /// into it, so the array keeps whatever values it held before the call.
    /// </summary>
    public AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            AudioClip.PCMReaderCallback fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            AudioClip.PCMReaderCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
            // CallWithSelf is the entry point for this audio callback when flag is true, as in
            // every other factory.
            AudioClip.PCMReaderCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(AudioClip.PCMReaderCallback), L, pos);
    }

    void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// AudioClip.PCMSetPositionCallback takes a single int. Its stub ignores that value.
    /// </summary>
    public AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            AudioClip.PCMSetPositionCallback fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            AudioClip.PCMSetPositionCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
            AudioClip.PCMSetPositionCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        // Checks the stack slot against AudioClip.PCMSetPositionCallback, a different delegate
        // type from the reader callback above, even though both take one argument.
        return TypeChecker.CheckDelegateType(typeof(AudioClip.PCMSetPositionCallback), L, pos);
    }

    void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Factory for Action&lt;AsyncOperation&gt;. The null-function stub accepts the operation and
    /// does nothing with it.
    /// </summary>
    public Action<AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Action<AsyncOperation> fn =(param0)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
            // Binding target.Call gives the Action a wrapper instance as its Target, so each call
            // to this factory returns a distinct delegate.
            Action<AsyncOperation> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
            Action<AsyncOperation> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<AsyncOperation>), L, pos);
    }

    void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, Action<AsyncOperation> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// XmlNodeChangedEventHandler takes two arguments, the sender and the event data. The stub
    /// names them param0 and param1 and ignores both.
    /// </summary>
    public XmlNodeChangedEventHandler System_Xml_XmlNodeChangedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            XmlNodeChangedEventHandler fn =(param0,param1)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            System_Xml_XmlNodeChangedEventHandler_Event target = new System_Xml_XmlNodeChangedEventHandler_Event(func);
            XmlNodeChangedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Xml_XmlNodeChangedEventHandler_Event target = new System_Xml_XmlNodeChangedEventHandler_Event(func, self);
            // In this branch both func and self live on the new wrapper, and the handler is bound
            // to CallWithSelf.
            XmlNodeChangedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Xml_XmlNodeChangedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(XmlNodeChangedEventHandler), L, pos);
    }

    void Push_System_Xml_XmlNodeChangedEventHandler(IntPtr L, XmlNodeChangedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ValidationEventHandler from System.Xml.Schema also takes a sender and event data. Its stub
    /// accepts both and returns without acting.
    /// </summary>
    public ValidationEventHandler System_Xml_Schema_ValidationEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            ValidationEventHandler fn =(param0,param1)=>
            {
                return;
            };
            return fn;
        }
        else if (!flag)
        {
            System_Xml_Schema_ValidationEventHandler_Event target = new System_Xml_Schema_ValidationEventHandler_Event(func);
            ValidationEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Xml_Schema_ValidationEventHandler_Event target = new System_Xml_Schema_ValidationEventHandler_Event(func, self);
            ValidationEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Xml_Schema_ValidationEventHandler(IntPtr L, int pos)
    {
        // Asks TypeChecker about typeof(ValidationEventHandler) for the value at pos. That type is
        // distinct from XmlNodeChangedEventHandler even though both take two arguments.
        return TypeChecker.CheckDelegateType(typeof(ValidationEventHandler), L, pos);
    }

    void Push_System_Xml_Schema_ValidationEventHandler(IntPtr L, ValidationEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// MatchEvaluator takes a Match and returns a string, so the stub below must produce a value
    /// instead of only returning.
    /// </summary>
    public MatchEvaluator System_Text_RegularExpressions_MatchEvaluator(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            MatchEvaluator fn =(param0)=>
            {
                // default(string) is null, so with func null every match evaluates to a null
                // reference rather than an empty string.
                return default(string);
            };
            return fn;
        }
        else if (!flag)
        {
            System_Text_RegularExpressions_MatchEvaluator_Event target = new System_Text_RegularExpressions_MatchEvaluator_Event(func);
            // Call is bound for the no-self case, so func is invoked without self.
            MatchEvaluator d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Text_RegularExpressions_MatchEvaluator_Event target = new System_Text_RegularExpressions_MatchEvaluator_Event(func, self);
            MatchEvaluator d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The last check in this group, asking TypeChecker about typeof(MatchEvaluator) at index pos
    /// on state L.
    /// </summary>
    bool Check_System_Text_RegularExpressions_MatchEvaluator(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(MatchEvaluator), L, pos);
    }
}
