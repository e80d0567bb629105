/*
 * Turns Lua functions into typed .NET delegates, so Lua code can hand callbacks to plain .NET,
 * Unity, DOTween and framework APIs, and moves such delegates across the Lua stack. A factory
 * method takes a LuaFunction, an optional LuaTable and a flag, wraps the function in a matching
 * nested LuaDelegate subclass, and returns that wrapper's Call or CallWithSelf bound as the
 * requested delegate type. A null function yields an inert delegate that returns the type's
 * default. Check_ methods test a stack slot of the Lua state L against a delegate type, and Push_
 * methods put a delegate back on that stack.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using System.Xml;
using System.Xml.Schema;
using System.Text.RegularExpressions;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds an Action that runs a Lua function. The order of tests matters: func is checked
    /// before flag, so a null func returns the inert delegate even when flag is true, and self is
    /// then ignored. Otherwise flag picks the entry point: false binds Call, which passes no
    /// arguments to Lua, and true binds CallWithSelf, which passes self first. For example, a Lua
    /// method defined as function obj:OnDone() needs flag true and self set to obj, or it runs with
    /// a nil self.
    /// </summary>
    public Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func is not an error: the caller gets a working delegate it can invoke or
        // subscribe without a null check.
        if (func == null)
        {
            // The inert delegate closes over nothing, so invoking it has no effect and touches no
            // Lua state.
            Action fn = delegate() { };
            return fn;
        }

        // The flag only chooses which of the wrapper's two methods becomes the delegate; both
        // branches build the same wrapper type.
        if (!flag)
        {
            // The one-argument constructor keeps only the function; self stays unset on this
            // wrapper, which is why only Call is bound here.
            System_Action_Event target = new System_Action_Event(func);
            // A method group conversion yields a delegate whose target is this wrapper instance,
            // so the wrapper, and with it the Lua function, lives as long as the delegate does.
            Action d = target.Call;
            // Records the MethodInfo of the entry point just bound, so the wrapper holds which of
            // Call or CallWithSelf the returned delegate runs; it must come after the delegate is
            // created because d.Method is read from it.
            target.method = d.Method;
            return d;
        }
        else
        {
            // The two-argument constructor keeps both the function and the table that CallWithSelf
            // passes as the first Lua argument.
            System_Action_Event target = new System_Action_Event(func, self);
            // Binding CallWithSelf means each invocation prepends self, matching Lua's colon call
            // where obj:f() is f(obj).
            Action d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Tests whether the value at stack index pos of Lua state L fits Action; the answer is
    /// whatever TypeChecker.CheckDelegateType reports for that type, so overload choice depends on
    /// it.
    /// </summary>
    bool Check_System_Action(IntPtr L, int pos)
    {
        // The delegate type is passed as a Type object, so this check and the factory above must
        // name the same delegate type to stay in step.
        return TypeChecker.CheckDelegateType(typeof(Action), L, pos);
    }

    /// <summary>
    /// Puts an existing Action onto the stack of L; this is the direction opposite to the factory,
    /// which goes from Lua to .NET.
    /// </summary>
    void Push_System_Action(IntPtr L, Action o)
    {
        // No wrapping happens here; ToLua.Push decides how the delegate is represented on the Lua
        // side.
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same shape as the Action factory but returns UnityEngine.Events.UnityAction, the
    /// parameterless delegate type used by Unity events; the two types are distinct, so each needs
    /// its own factory even though their wrappers behave alike.
    /// </summary>
    public UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityAction fn = delegate() { };
            return fn;
        }

        // False flag: the Lua function is called with no arguments when the Unity event fires.
        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityAction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // True flag: the stored table is passed as the only Lua argument on each firing.
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityAction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Separate from the Action check because TypeChecker is given typeof(UnityAction), a different
    /// Type from typeof(Action).
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityAction o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Predicate&lt;int&gt; whose answer comes from Lua. Call forwards the int and
    /// converts the Lua result to bool through Invoke. With a null func the delegate answers false
    /// for every input, so a filter such as List&lt;int&gt;.FindAll given it matches nothing.
    /// </summary>
    public Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(bool) is false, so the inert predicate rejects every value; for example,
            // testing 7 returns false.
            Predicate<int> fn = delegate(int param0) { return default(bool); };
            return fn;
        }

        if (!flag)
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            // Call takes the int and returns the converted Lua result, so the bound delegate keeps
            // the Predicate<int> signature.
            Predicate<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            // CallWithSelf adds the table as the first Lua argument, so the Lua side sees (self,
            // value) while .NET still sees a one-argument predicate.
            Predicate<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        // Predicate<int> and Func<int, bool> have the same shape but are different types, and this
        // check asks only about Predicate<int>.
        return TypeChecker.CheckDelegateType(typeof(Predicate<int>), L, pos);
    }

    void Push_System_Predicate_int(IntPtr L, Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;int&gt;; the int given to the delegate is forwarded as the first Lua
    /// argument, or as the second after self when flag is true.
    /// </summary>
    public Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Action<int> fn = delegate(int param0) { };
            return fn;
        }

        // Without self, a delegate call with 3 becomes a Lua call with 3 as its only argument.
        if (!flag)
        {
            System_Action_int_Event target = new System_Action_int_Event(func);
            Action<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // With self, a delegate call with 3 becomes a Lua call with the table first and 3
            // second.
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            Action<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Action<int>), L, pos);
    }

    void Push_System_Action_int(IntPtr L, Action<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Comparison&lt;int&gt; from a Lua function returning an int. List&lt;int&gt;.Sort
    /// reads a negative result as first-before-second, zero as equal and positive as after, so the
    /// Lua function must follow that sign rule. The inert delegate returns 0 for every pair, making
    /// all elements compare equal.
    /// </summary>
    public Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(int) is 0, so comparing 4 and 9 with the inert delegate reports them equal;
            // the resulting order is not defined by the comparison at all.
            Comparison<int> fn = delegate(int param0, int param1) { return default(int); };
            return fn;
        }

        if (!flag)
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            // Call forwards both ints in order and returns the Lua result converted to int.
            Comparison<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            // CallWithSelf passes (self, a, b), so the Lua function must take the table before the
            // two values.
            Comparison<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Comparison<int>), L, pos);
    }

    void Push_System_Comparison_int(IntPtr L, Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Func&lt;int, int&gt; that maps one int to another through Lua; the inert delegate
    /// maps every input to 0, for example 5 to 0.
    /// </summary>
    public Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Func<int, int> fn = delegate(int param0) { return default(int); };
            return fn;
        }

        if (!flag)
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
            // Call forwards the argument and returns the Lua result as an int.
            Func<int, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func, self);
            // The with-self variant still returns one int; the table is only an extra leading Lua
            // argument.
            Func<int, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<int, int>), L, pos);
    }

    void Push_System_Func_int_int(IntPtr L, Func<int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOTween TweenCallback, the parameterless delegate DOTween invokes for tween events
    /// such as completion; the inert delegate makes such an event do nothing.
    /// </summary>
    public TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            TweenCallback fn = delegate() { };
            return fn;
        }

        // Without self, the Lua function runs with no arguments whenever DOTween fires the
        // callback.
        if (!flag)
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            TweenCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // With self, the table is the only argument, which suits a Lua method written with
            // colon syntax.
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
            TweenCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TweenCallback), L, pos);
    }

    void Push_DG_Tweening_TweenCallback(IntPtr L, TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds the one-int form of TweenCallback; the int DOTween passes goes straight through to
    /// Lua, after self when flag is true.
    /// </summary>
    public TweenCallback<int> DG_Tweening_TweenCallback_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            TweenCallback<int> fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            // The int-taking wrapper is a different class from the parameterless one, so each
            // callback type has its own wrapper.
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func);
            TweenCallback<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_TweenCallback_int_Event target = new DG_Tweening_TweenCallback_int_Event(func, self);
            TweenCallback<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_TweenCallback_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(TweenCallback<int>), L, pos);
    }

    void Push_DG_Tweening_TweenCallback_int(IntPtr L, TweenCallback<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a DOTween getter for float. DOTween calls a getter to read the current value of what
    /// it animates; here that value comes from a Lua call converted to float. The inert getter
    /// returns 0, so a tween built on it starts from 0.
    /// </summary>
    public DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(float) is 0, so the inert getter reports 0 as the current value on each
            // read.
            DOGetter<float> fn = delegate() { return default(float); };
            return fn;
        }

        if (!flag)
        {
            // Call takes no arguments and returns Invoke<float>, the Lua result converted to
            // float.
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DOGetter<float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DOGetter<float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds the matching DOTween setter for float: each value DOTween computes is passed to Lua,
    /// which applies it. The inert setter drops every value, so the tween runs without visible
    /// effect.
    /// </summary>
    public DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The inert setter ignores param0 entirely; no Lua call is made.
            DOSetter<float> fn = delegate(float param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            // Call forwards the float as the only Lua argument.
            DOSetter<float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            // CallWithSelf sends (self, value), so one Lua object can receive the tweened value
            // through a colon method.
            DOSetter<float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Double form of the getter; the Lua result is converted to double and the inert version reads
    /// 0.
    /// </summary>
    public DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<double> fn = delegate() { return default(double); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            DOGetter<double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DOGetter<double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DOGetter<double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Double form of the setter; each value goes to Lua as the single argument, or after self.
    /// </summary>
    public DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<double> fn = delegate(double param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DOSetter<double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DOSetter<double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Int form of the getter; the Lua result is converted to int and the inert version reads 0.
    /// </summary>
    public DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<int> fn = delegate() { return default(int); };
            return fn;
        }

        if (!flag)
        {
            // Same construction as the other getters; only the return type of Call differs.
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DOGetter<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DOGetter<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<int>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Int form of the setter; each int DOTween produces is forwarded to Lua.
    /// </summary>
    public DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<int> fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DOSetter<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DOSetter<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<int>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DOSetter<int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unsigned int form of the getter; the inert version returns default(uint), which is 0.
    /// </summary>
    public DOGetter<uint> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<uint> fn = delegate() { return default(uint); };
            return fn;
        }

        if (!flag)
        {
            // Call converts the Lua result with Invoke<uint>, so the value the Lua function
            // returns must be convertible to uint.
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func);
            DOGetter<uint> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_uint_Event target = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
            DOGetter<uint> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<uint>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DOGetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unsigned int form of the setter; the uint is forwarded unchanged to Lua.
    /// </summary>
    public DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<uint> fn = delegate(uint param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func);
            DOSetter<uint> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_uint_Event target = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
            DOSetter<uint> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<uint>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DOSetter<uint> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Long form of the getter; the inert version returns 0.
    /// </summary>
    public DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<long> fn = delegate() { return default(long); };
            return fn;
        }

        if (!flag)
        {
            // Invoke<long> carries the Lua result back as a 64-bit integer.
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func);
            DOGetter<long> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_long_Event target = new DG_Tweening_Core_DOGetter_long_Event(func, self);
            DOGetter<long> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<long>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DOGetter<long> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Long form of the setter; the long is forwarded as the Lua argument.
    /// </summary>
    public DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<long> fn = delegate(long param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func);
            DOSetter<long> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_long_Event target = new DG_Tweening_Core_DOSetter_long_Event(func, self);
            DOSetter<long> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<long>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DOSetter<long> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Unsigned long form of the getter; the inert version returns 0.
    /// </summary>
    public DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<ulong> fn = delegate() { return default(ulong); };
            return fn;
        }

        if (!flag)
        {
            // Invoke<ulong> converts the Lua result to an unsigned 64-bit value.
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func);
            DOGetter<ulong> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_ulong_Event target = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
            DOGetter<ulong> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The check names DOGetter&lt;ulong&gt;, so a slot holding a getter of another numeric type
    /// does not match this type.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<ulong>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DOGetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a LuaFramework.Delegates.NotifierInt; its single int parameter is forwarded to Lua,
    /// after self when flag is true.
    /// </summary>
    public LuaFramework.Delegates.NotifierInt LuaFramework_Delegates_NotifierInt(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierInt fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            // Same pair of branches as the other factories; only the wrapper and delegate types
            // change.
            LuaFramework_Delegates_NotifierInt_Event target = new LuaFramework_Delegates_NotifierInt_Event(func);
            LuaFramework.Delegates.NotifierInt d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierInt_Event target = new LuaFramework_Delegates_NotifierInt_Event(func, self);
            LuaFramework.Delegates.NotifierInt d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierInt(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierInt), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierInt(IntPtr L, LuaFramework.Delegates.NotifierInt o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierGOInt, which takes a GameObject and an int; both are forwarded in that
    /// order.
    /// </summary>
    public LuaFramework.Delegates.NotifierGOInt LuaFramework_Delegates_NotifierGOInt(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierGOInt fn = delegate(GameObject param0, int param1) { };
            return fn;
        }

        if (!flag)
        {
            // Without self the Lua function receives (gameObject, number).
            LuaFramework_Delegates_NotifierGOInt_Event target = new LuaFramework_Delegates_NotifierGOInt_Event(func);
            LuaFramework.Delegates.NotifierGOInt d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // With self the Lua function receives (self, gameObject, number).
            LuaFramework_Delegates_NotifierGOInt_Event target = new LuaFramework_Delegates_NotifierGOInt_Event(func, self);
            LuaFramework.Delegates.NotifierGOInt d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierGOInt(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierGOInt), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierGOInt(IntPtr L, LuaFramework.Delegates.NotifierGOInt o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierGOIntBool; the GameObject, int and bool are forwarded in that order, and
    /// the inert version ignores all three.
    /// </summary>
    public LuaFramework.Delegates.NotifierGOIntBool LuaFramework_Delegates_NotifierGOIntBool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierGOIntBool fn = delegate(GameObject param0, int param1, bool param2) { };
            return fn;
        }

        if (!flag)
        {
            // Three arguments travel to Lua in declaration order; reordering the Lua parameters
            // would mismatch them.
            LuaFramework_Delegates_NotifierGOIntBool_Event target = new LuaFramework_Delegates_NotifierGOIntBool_Event(func);
            LuaFramework.Delegates.NotifierGOIntBool d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierGOIntBool_Event target = new LuaFramework_Delegates_NotifierGOIntBool_Event(func, self);
            LuaFramework.Delegates.NotifierGOIntBool d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierGOIntBool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierGOIntBool), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierGOIntBool(IntPtr L, LuaFramework.Delegates.NotifierGOIntBool o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierFloatFloat; both floats are forwarded in order.
    /// </summary>
    public LuaFramework.Delegates.NotifierFloatFloat LuaFramework_Delegates_NotifierFloatFloat(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierFloatFloat fn = delegate(float param0, float param1) { };
            return fn;
        }

        if (!flag)
        {
            // Call passes the two floats as the first and second Lua arguments.
            LuaFramework_Delegates_NotifierFloatFloat_Event target = new LuaFramework_Delegates_NotifierFloatFloat_Event(func);
            LuaFramework.Delegates.NotifierFloatFloat d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // CallWithSelf shifts them to second and third, behind the table.
            LuaFramework_Delegates_NotifierFloatFloat_Event target = new LuaFramework_Delegates_NotifierFloatFloat_Event(func, self);
            LuaFramework.Delegates.NotifierFloatFloat d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierFloatFloat(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierFloatFloat), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierFloatFloat(IntPtr L, LuaFramework.Delegates.NotifierFloatFloat o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierBoolBool; both bools are forwarded in order.
    /// </summary>
    public LuaFramework.Delegates.NotifierBoolBool LuaFramework_Delegates_NotifierBoolBool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierBoolBool fn = delegate(bool param0, bool param1) { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_Delegates_NotifierBoolBool_Event target = new LuaFramework_Delegates_NotifierBoolBool_Event(func);
            LuaFramework.Delegates.NotifierBoolBool d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierBoolBool_Event target = new LuaFramework_Delegates_NotifierBoolBool_Event(func, self);
            LuaFramework.Delegates.NotifierBoolBool d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierBoolBool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierBoolBool), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierBoolBool(IntPtr L, LuaFramework.Delegates.NotifierBoolBool o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierIntInt; both ints are forwarded in order, and the inert version ignores
    /// them.
    /// </summary>
    public LuaFramework.Delegates.NotifierIntInt LuaFramework_Delegates_NotifierIntInt(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierIntInt fn = delegate(int param0, int param1) { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_Delegates_NotifierIntInt_Event target = new LuaFramework_Delegates_NotifierIntInt_Event(func);
            LuaFramework.Delegates.NotifierIntInt d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierIntInt_Event target = new LuaFramework_Delegates_NotifierIntInt_Event(func, self);
            LuaFramework.Delegates.NotifierIntInt d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierIntInt(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierIntInt), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierIntInt(IntPtr L, LuaFramework.Delegates.NotifierIntInt o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierStrVT3, which takes a string and a Vector3; both are forwarded in that
    /// order.
    /// </summary>
    public LuaFramework.Delegates.NotifierStrVT3 LuaFramework_Delegates_NotifierStrVT3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierStrVT3 fn = delegate(string param0, Vector3 param1) { };
            return fn;
        }

        if (!flag)
        {
            // Without self the Lua function receives (text, vector).
            LuaFramework_Delegates_NotifierStrVT3_Event target = new LuaFramework_Delegates_NotifierStrVT3_Event(func);
            LuaFramework.Delegates.NotifierStrVT3 d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierStrVT3_Event target = new LuaFramework_Delegates_NotifierStrVT3_Event(func, self);
            LuaFramework.Delegates.NotifierStrVT3 d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierStrVT3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierStrVT3), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierStrVT3(IntPtr L, LuaFramework.Delegates.NotifierStrVT3 o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierGO taking a single GameObject, forwarded as the Lua argument.
    /// </summary>
    public LuaFramework.Delegates.NotifierGO LuaFramework_Delegates_NotifierGO(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierGO fn = delegate(GameObject param0) { };
            return fn;
        }

        if (!flag)
        {
            // The GameObject is handed over as a value for Lua to use; the wrapper adds nothing to
            // it.
            LuaFramework_Delegates_NotifierGO_Event target = new LuaFramework_Delegates_NotifierGO_Event(func);
            LuaFramework.Delegates.NotifierGO d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierGO_Event target = new LuaFramework_Delegates_NotifierGO_Event(func, self);
            LuaFramework.Delegates.NotifierGO d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierGO(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierGO), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierGO(IntPtr L, LuaFramework.Delegates.NotifierGO o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierV3 taking a single Vector3, forwarded as the Lua argument.
    /// </summary>
    public LuaFramework.Delegates.NotifierV3 LuaFramework_Delegates_NotifierV3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierV3 fn = delegate(Vector3 param0) { };
            return fn;
        }

        if (!flag)
        {
            LuaFramework_Delegates_NotifierV3_Event target = new LuaFramework_Delegates_NotifierV3_Event(func);
            LuaFramework.Delegates.NotifierV3 d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierV3_Event target = new LuaFramework_Delegates_NotifierV3_Event(func, self);
            LuaFramework.Delegates.NotifierV3 d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_LuaFramework_Delegates_NotifierV3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierV3), L, pos);
    }

    void Push_LuaFramework_Delegates_NotifierV3(IntPtr L, LuaFramework.Delegates.NotifierV3 o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a NotifierBytes taking a byte array, forwarded to Lua as one argument, or after self
    /// when flag is true. The inert version ignores the array.
    /// </summary>
    public LuaFramework.Delegates.NotifierBytes LuaFramework_Delegates_NotifierBytes(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            LuaFramework.Delegates.NotifierBytes fn = delegate(byte[] param0) { };
            return fn;
        }

        if (!flag)
        {
            // The array reference is passed straight to func.Call; how Lua receives it is decided
            // by that call.
            LuaFramework_Delegates_NotifierBytes_Event target = new LuaFramework_Delegates_NotifierBytes_Event(func);
            LuaFramework.Delegates.NotifierBytes d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            LuaFramework_Delegates_NotifierBytes_Event target = new LuaFramework_Delegates_NotifierBytes_Event(func, self);
            LuaFramework.Delegates.NotifierBytes d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// The check asks only about NotifierBytes, so another delegate type that also takes byte[]
    /// does not satisfy it.
    /// </summary>
    bool Check_LuaFramework_Delegates_NotifierBytes(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(LuaFramework.Delegates.NotifierBytes), L, pos);
    }

    /// <summary>
    /// Push sends a NotifierBytes delegate to Lua, the reverse of the factory above.
    /// </summary>
    void Push_LuaFramework_Delegates_NotifierBytes(IntPtr L, LuaFramework.Delegates.NotifierBytes o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Wrapper for Action. Each nested wrapper holds the Lua function, and optionally the table,
    /// through its LuaDelegate base, and exposes Call and CallWithSelf with the delegate's exact
    /// signature so either can be bound as that delegate. The wrapper also receives the method
    /// field that the factories set.
    /// </summary>
    class System_Action_Event : LuaDelegate
    {
        /// <summary>
        /// Stores only the function; a wrapper built this way is bound through Call by the
        /// factories.
        /// </summary>
        public System_Action_Event(LuaFunction func) : base(func) { }
        /// <summary>
        /// Stores both the function and the table that CallWithSelf passes first.
        /// </summary>
        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Calls the Lua function with no arguments and ignores any values it returns, since Action
        /// returns nothing.
        /// </summary>
        public void Call() { func.Call(); }
        /// <summary>
        /// Passes the stored table as the sole argument; if it was never set, the Lua function
        /// receives whatever the base holds in self.
        /// </summary>
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        /// <summary>
        /// Constructors mirror the Action wrapper's; only the delegate type the methods are bound
        /// to differs.
        /// </summary>
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Runs the Lua function with no arguments when the Unity event invokes it.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func) { }
        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Invoke's last type argument is the result type: the int goes in and the Lua result comes
        /// back as bool, so a Lua function returning a number is converted to bool by Invoke.
        /// </summary>
        public bool Call(int param0) { return func.Invoke<int, bool>(param0); }
        /// <summary>
        /// The table is listed as the first input type, so the Lua call gets (self, value) and
        /// still yields one bool.
        /// </summary>
        public bool CallWithSelf(int param0) { return func.Invoke<LuaTable, int, bool>(self, param0); }
    }

    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func) { }
        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the int and ignores any Lua result.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func) { }
        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Both ints go in and one int comes back; the sign of that result is what a sorting caller
        /// reads.
        /// </summary>
        public int Call(int param0, int param1) { return func.Invoke<int, int, int>(param0, param1); }
        /// <summary>
        /// Inputs are table, then both ints; the last type argument is again the int result.
        /// </summary>
        public int CallWithSelf(int param0, int param1) { return func.Invoke<LuaTable, int, int, int>(self, param0, param1); }
    }

    class System_Func_int_int_Event : LuaDelegate
    {
        public System_Func_int_int_Event(LuaFunction func) : base(func) { }
        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Maps one int to one int through the Lua function; for instance, a Lua function returning
        /// x * 2 maps 5 to 10.
        /// </summary>
        public int Call(int param0) { return func.Invoke<int, int>(param0); }
        public int CallWithSelf(int param0) { return func.Invoke<LuaTable, int, int>(self, param0); }
    }

    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Parameterless DOTween callback; any Lua return values are ignored.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class DG_Tweening_TweenCallback_int_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Forwards the int argument DOTween supplies with this callback form.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter entry point: no inputs, and the Lua result is converted to float for DOTween.
        /// </summary>
        public float Call() { return func.Invoke<float>(); }
        /// <summary>
        /// The with-self getter passes only the table and still returns a float.
        /// </summary>
        public float CallWithSelf() { return func.Invoke<LuaTable, float>(self); }
    }

    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter entry point: the float DOTween computed becomes the single Lua argument.
        /// </summary>
        public void Call(float param0) { func.Call(param0); }
        public void CallWithSelf(float param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Double getter: Lua result converted to double.
        /// </summary>
        public double Call() { return func.Invoke<double>(); }
        public double CallWithSelf() { return func.Invoke<LuaTable, double>(self); }
    }

    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Double setter: the value goes to Lua unchanged.
        /// </summary>
        public void Call(double param0) { func.Call(param0); }
        public void CallWithSelf(double param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Int getter: Lua result converted to int.
        /// </summary>
        public int Call() { return func.Invoke<int>(); }
        public int CallWithSelf() { return func.Invoke<LuaTable, int>(self); }
    }

    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Int setter: the int goes to Lua as the only argument.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Uint getter: Lua result converted to uint.
        /// </summary>
        public uint Call() { return func.Invoke<uint>(); }
        public uint CallWithSelf() { return func.Invoke<LuaTable, uint>(self); }
    }

    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Uint setter: the uint goes to Lua as the only argument.
        /// </summary>
        public void Call(uint param0) { func.Call(param0); }
        public void CallWithSelf(uint param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Long getter: Lua result converted to long.
        /// </summary>
        public long Call() { return func.Invoke<long>(); }
        public long CallWithSelf() { return func.Invoke<LuaTable, long>(self); }
    }

    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Long setter: the long goes to Lua as the only argument.
        /// </summary>
        public void Call(long param0) { func.Call(param0); }
        public void CallWithSelf(long param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Ulong getter: Lua result converted to ulong.
        /// </summary>
        public ulong Call() { return func.Invoke<ulong>(); }
        public ulong CallWithSelf() { return func.Invoke<LuaTable, ulong>(self); }
    }

    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Ulong setter: the ulong goes to Lua as the only argument.
        /// </summary>
        public void Call(ulong param0) { func.Call(param0); }
        public void CallWithSelf(ulong param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// String getter: the Lua result is returned as a string through Invoke&lt;string&gt;.
        /// </summary>
        public string Call() { return func.Invoke<string>(); }
        public string CallWithSelf() { return func.Invoke<LuaTable, string>(self); }
    }

    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// String setter: the string goes to Lua as the only argument.
        /// </summary>
        public void Call(string param0) { func.Call(param0); }
        public void CallWithSelf(string param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter over DOTween's Vector2Wrapper surrogate; the Lua result must convert to that
        /// struct type through Invoke.
        /// </summary>
        public Vector2Wrapper Call() { return func.Invoke<Vector2Wrapper>(); }
        public Vector2Wrapper CallWithSelf() { return func.Invoke<LuaTable, Vector2Wrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter over Vector2Wrapper; the wrapper value is passed to Lua as one argument.
        /// </summary>
        public void Call(Vector2Wrapper param0) { func.Call(param0); }
        public void CallWithSelf(Vector2Wrapper param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a Vector3Wrapper converted from the Lua result.
        /// </summary>
        public Vector3Wrapper Call() { return func.Invoke<Vector3Wrapper>(); }
        public Vector3Wrapper CallWithSelf() { return func.Invoke<LuaTable, Vector3Wrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a Vector3Wrapper to Lua.
        /// </summary>
        public void Call(Vector3Wrapper param0) { func.Call(param0); }
        public void CallWithSelf(Vector3Wrapper param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a Vector4Wrapper converted from the Lua result.
        /// </summary>
        public Vector4Wrapper Call() { return func.Invoke<Vector4Wrapper>(); }
        public Vector4Wrapper CallWithSelf() { return func.Invoke<LuaTable, Vector4Wrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a Vector4Wrapper to Lua.
        /// </summary>
        public void Call(Vector4Wrapper param0) { func.Call(param0); }
        public void CallWithSelf(Vector4Wrapper param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a QuaternionWrapper converted from the Lua result.
        /// </summary>
        public QuaternionWrapper Call() { return func.Invoke<QuaternionWrapper>(); }
        public QuaternionWrapper CallWithSelf() { return func.Invoke<LuaTable, QuaternionWrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a QuaternionWrapper to Lua.
        /// </summary>
        public void Call(QuaternionWrapper param0) { func.Call(param0); }
        public void CallWithSelf(QuaternionWrapper param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a ColorWrapper converted from the Lua result.
        /// </summary>
        public ColorWrapper Call() { return func.Invoke<ColorWrapper>(); }
        public ColorWrapper CallWithSelf() { return func.Invoke<LuaTable, ColorWrapper>(self); }
    }

    class DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a ColorWrapper to Lua.
        /// </summary>
        public void Call(ColorWrapper param0) { func.Call(param0); }
        public void CallWithSelf(ColorWrapper param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a UnityEngine.Rect converted from the Lua result.
        /// </summary>
        public Rect Call() { return func.Invoke<Rect>(); }
        public Rect CallWithSelf() { return func.Invoke<LuaTable, Rect>(self); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a Rect to Lua.
        /// </summary>
        public void Call(Rect param0) { func.Call(param0); }
        public void CallWithSelf(Rect param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a RectOffset converted from the Lua result; RectOffset is a class, so
        /// the result is a reference.
        /// </summary>
        public RectOffset Call() { return func.Invoke<RectOffset>(); }
        public RectOffset CallWithSelf() { return func.Invoke<LuaTable, RectOffset>(self); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a RectOffset reference to Lua.
        /// </summary>
        public void Call(RectOffset param0) { func.Call(param0); }
        public void CallWithSelf(RectOffset param0) { func.Call(self, param0); }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Getter returning a plain Vector3 rather than the surrogate wrapper.
        /// </summary>
        public Vector3 Call() { return func.Invoke<Vector3>(); }
        public Vector3 CallWithSelf() { return func.Invoke<LuaTable, Vector3>(self); }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Setter passing a plain Vector3 to Lua.
        /// </summary>
        public void Call(Vector3 param0) { func.Call(param0); }
        public void CallWithSelf(Vector3 param0) { func.Call(self, param0); }
    }

    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Camera.CameraCallback; Unity passes the camera concerned, and it is
        /// forwarded as the Lua argument.
        /// </summary>
        public void Call(Camera param0) { func.Call(param0); }
        public void CallWithSelf(Camera param0) { func.Call(self, param0); }
    }

    class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
    {
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Canvas.WillRenderCanvases, which carries no arguments; the Lua function is
        /// called bare.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Application.AdvertisingIdentifierCallback; its two strings and bool are
        /// forwarded in Unity's order.
        /// </summary>
        public void Call(string param0, bool param1, string param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(string param0, bool param1, string param2) { func.Call(self, param0, param1, param2); }
    }

    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Application.LowMemoryCallback; no arguments are forwarded.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Application.LogCallback: the message, the stack trace and the LogType go to
        /// Lua in that order.
        /// </summary>
        public void Call(string param0, string param1, LogType param2) { func.Call(param0, param1, param2); }
        /// <summary>
        /// With self, the table comes first and the three log values shift one place right.
        /// </summary>
        public void CallWithSelf(string param0, string param1, LogType param2) { func.Call(self, param0, param1, param2); }
    }

    class System_Func_bool_Event : LuaDelegate
    {
        public System_Func_bool_Event(LuaFunction func) : base(func) { }
        public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Func&lt;bool&gt;: no inputs, and the Lua result is converted to bool.
        /// </summary>
        public bool Call() { return func.Invoke<bool>(); }
        public bool CallWithSelf() { return func.Invoke<LuaTable, bool>(self); }
    }

    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for AudioClip.PCMReaderCallback; the sample buffer is handed to Lua as a single
        /// argument.
        /// </summary>
        public void Call(float[] param0) { func.Call(param0); }
        public void CallWithSelf(float[] param0) { func.Call(self, param0); }
    }

    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for AudioClip.PCMSetPositionCallback; the new position is forwarded as an int.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Action&lt;AsyncOperation&gt;; the operation object is forwarded to Lua.
        /// </summary>
        public void Call(AsyncOperation param0) { func.Call(param0); }
        public void CallWithSelf(AsyncOperation param0) { func.Call(self, param0); }
    }

    class System_Xml_XmlNodeChangedEventHandler_Event : LuaDelegate
    {
        public System_Xml_XmlNodeChangedEventHandler_Event(LuaFunction func) : base(func) { }
        public System_Xml_XmlNodeChangedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for XmlNodeChangedEventHandler: the sender object and the event args go to Lua
        /// in that order.
        /// </summary>
        public void Call(object param0, XmlNodeChangedEventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, XmlNodeChangedEventArgs param1) { func.Call(self, param0, param1); }
    }

    class System_Xml_Schema_ValidationEventHandler_Event : LuaDelegate
    {
        public System_Xml_Schema_ValidationEventHandler_Event(LuaFunction func) : base(func) { }
        public System_Xml_Schema_ValidationEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for ValidationEventHandler: the sender and the validation args go to Lua in that
        /// order.
        /// </summary>
        public void Call(object param0, ValidationEventArgs param1) { func.Call(param0, param1); }
        public void CallWithSelf(object param0, ValidationEventArgs param1) { func.Call(self, param0, param1); }
    }

    class System_Text_RegularExpressions_MatchEvaluator_Event : LuaDelegate
    {
        public System_Text_RegularExpressions_MatchEvaluator_Event(LuaFunction func) : base(func) { }
        public System_Text_RegularExpressions_MatchEvaluator_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for MatchEvaluator: Regex.Replace calls it once per match, and the string Lua
        /// returns replaces that match.
        /// </summary>
        public string Call(Match param0) { return func.Invoke<Match, string>(param0); }
        /// <summary>
        /// With self the Lua function receives (self, match) and still returns the replacement
        /// string.
        /// </summary>
        public string CallWithSelf(Match param0) { return func.Invoke<LuaTable, Match, string>(self, param0); }
    }

    class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
    {
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
        public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for RectTransform.ReapplyDrivenProperties; the RectTransform concerned is
        /// forwarded to Lua.
        /// </summary>
        public void Call(RectTransform param0) { func.Call(param0); }
        public void CallWithSelf(RectTransform param0) { func.Call(self, param0); }
    }

    class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
    {
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
        public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for InputField.OnValidateInput: the current text, the insertion index and the
        /// typed char go in, and the Lua result is converted to the char the input field receives.
        /// </summary>
        public char Call(string param0, int param1, char param2) { return func.Invoke<string, int, char, char>(param0, param1, param2); }
        /// <summary>
        /// The table is an extra leading input; the result type is still char.
        /// </summary>
        public char CallWithSelf(string param0, int param1, char param2) { return func.Invoke<LuaTable, string, int, char, char>(self, param0, param1, param2); }
    }

    class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for UnityAction&lt;Vector2&gt;; the vector is forwarded as the Lua argument.
        /// </summary>
        public void Call(Vector2 param0) { func.Call(param0); }
        public void CallWithSelf(Vector2 param0) { func.Call(self, param0); }
    }

    class UnityEngine_Events_UnityAction_float_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_float_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for UnityAction&lt;float&gt;; the float is forwarded as the Lua argument.
        /// </summary>
        public void Call(float param0) { func.Call(param0); }
        public void CallWithSelf(float param0) { func.Call(self, param0); }
    }

    class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for UnityAction&lt;string&gt;; the string is forwarded as the Lua argument.
        /// </summary>
        public void Call(string param0) { func.Call(param0); }
        public void CallWithSelf(string param0) { func.Call(self, param0); }
    }

    class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
        public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for UnityAction&lt;bool&gt;; the bool is forwarded as the Lua argument.
        /// </summary>
        public void Call(bool param0) { func.Call(param0); }
        public void CallWithSelf(bool param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierParamsObject_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierParamsObject_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierParamsObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// The params array arrives as one object[]; naming the generic Call with object[] as its
        /// only type argument hands the whole array over as a single argument.
        /// </summary>
        public void Call(params object[] param0) { func.Call<object[]>(param0); }
        /// <summary>
        /// Generic arguments name the table and the array, so the Lua call receives exactly two
        /// arguments: self, then the array.
        /// </summary>
        public void CallWithSelf(params object[] param0) { func.Call<LuaTable, object[]>(self, param0); }
    }

    class LuaFramework_Delegates_Notifier_Event : LuaDelegate
    {
        public LuaFramework_Delegates_Notifier_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_Notifier_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for a parameterless framework Notifier; the Lua function is called bare.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class System_Action_NotiData_Event : LuaDelegate
    {
        public System_Action_NotiData_Event(LuaFunction func) : base(func) { }
        public System_Action_NotiData_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Action&lt;NotiData&gt;; the NotiData object is forwarded to Lua.
        /// </summary>
        public void Call(NotiData param0) { func.Call(param0); }
        public void CallWithSelf(NotiData param0) { func.Call(self, param0); }
    }

    class System_Action_UnityEngine_Objects_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Objects_Event(LuaFunction func) : base(func) { }
        public System_Action_UnityEngine_Objects_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for Action&lt;UnityEngine.Object[]&gt;; the array is forwarded as one argument.
        /// </summary>
        public void Call(UnityEngine.Object[] param0) { func.Call(param0); }
        public void CallWithSelf(UnityEngine.Object[] param0) { func.Call(self, param0); }
    }

    class LuaFramework_TimePointUtils_OnTimePoint_Event : LuaDelegate
    {
        public LuaFramework_TimePointUtils_OnTimePoint_Event(LuaFunction func) : base(func) { }
        public LuaFramework_TimePointUtils_OnTimePoint_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for TimePointUtils.OnTimePoint, which carries no arguments.
        /// </summary>
        public void Call() { func.Call(); }
        public void CallWithSelf() { func.Call(self); }
    }

    class LuaFramework_Delegates_NotifierString_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierString_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierString_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for NotifierString; the string is forwarded as the Lua argument.
        /// </summary>
        public void Call(string param0) { func.Call(param0); }
        public void CallWithSelf(string param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierBool_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierBool_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierBool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for NotifierBool; the bool is forwarded as the Lua argument.
        /// </summary>
        public void Call(bool param0) { func.Call(param0); }
        public void CallWithSelf(bool param0) { func.Call(self, param0); }
    }

    class LuaFramework_EventTriggerListener_VoidDelegate_Event : LuaDelegate
    {
        public LuaFramework_EventTriggerListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public LuaFramework_EventTriggerListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for EventTriggerListener.VoidDelegate; the GameObject passed by the listener is
        /// forwarded to Lua.
        /// </summary>
        public void Call(GameObject param0) { func.Call(param0); }
        public void CallWithSelf(GameObject param0) { func.Call(self, param0); }
    }

    class LuaFramework_EventTriggerListener_BoolDelegate_Event : LuaDelegate
    {
        public LuaFramework_EventTriggerListener_BoolDelegate_Event(LuaFunction func) : base(func) { }
        public LuaFramework_EventTriggerListener_BoolDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for EventTriggerListener.BoolDelegate: the GameObject and then the bool go to
        /// Lua.
        /// </summary>
        public void Call(GameObject param0, bool param1) { func.Call(param0, param1); }
        public void CallWithSelf(GameObject param0, bool param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_DragEventTriggerListener_Vector2Delegate_Event : LuaDelegate
    {
        public LuaFramework_DragEventTriggerListener_Vector2Delegate_Event(LuaFunction func) : base(func) { }
        public LuaFramework_DragEventTriggerListener_Vector2Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for DragEventTriggerListener.Vector2Delegate: the GameObject and then the
        /// Vector2 go to Lua.
        /// </summary>
        public void Call(GameObject param0, Vector2 param1) { func.Call(param0, param1); }
        public void CallWithSelf(GameObject param0, Vector2 param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_DragEventTriggerListener_VoidDelegate_Event : LuaDelegate
    {
        public LuaFramework_DragEventTriggerListener_VoidDelegate_Event(LuaFunction func) : base(func) { }
        public LuaFramework_DragEventTriggerListener_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for DragEventTriggerListener.VoidDelegate; only the GameObject is forwarded.
        /// </summary>
        public void Call(GameObject param0) { func.Call(param0); }
        public void CallWithSelf(GameObject param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierFloat_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierFloat_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierFloat_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper for NotifierFloat; the float is forwarded as the Lua argument.
        /// </summary>
        public void Call(float param0) { func.Call(param0); }
        public void CallWithSelf(float param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierInt_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierInt_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierInt_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Wrapper used by the NotifierInt factory; its Call takes the int the delegate receives.
        /// </summary>
        public void Call(int param0) { func.Call(param0); }
        public void CallWithSelf(int param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierGOInt_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierGOInt_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierGOInt_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierGOInt factory; forwards the GameObject, then the int.
        /// </summary>
        public void Call(GameObject param0, int param1) { func.Call(param0, param1); }
        public void CallWithSelf(GameObject param0, int param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_Delegates_NotifierGOIntBool_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierGOIntBool_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierGOIntBool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierGOIntBool factory; forwards the GameObject, the int and the bool in
        /// order.
        /// </summary>
        public void Call(GameObject param0, int param1, bool param2) { func.Call(param0, param1, param2); }
        public void CallWithSelf(GameObject param0, int param1, bool param2) { func.Call(self, param0, param1, param2); }
    }

    class LuaFramework_Delegates_NotifierFloatFloat_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierFloatFloat_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierFloatFloat_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierFloatFloat factory; forwards both floats in order.
        /// </summary>
        public void Call(float param0, float param1) { func.Call(param0, param1); }
        public void CallWithSelf(float param0, float param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_Delegates_NotifierBoolBool_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierBoolBool_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierBoolBool_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierBoolBool factory; forwards both bools in order.
        /// </summary>
        public void Call(bool param0, bool param1) { func.Call(param0, param1); }
        public void CallWithSelf(bool param0, bool param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_Delegates_NotifierIntInt_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierIntInt_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierIntInt_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierIntInt factory; forwards both ints in order.
        /// </summary>
        public void Call(int param0, int param1) { func.Call(param0, param1); }
        public void CallWithSelf(int param0, int param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_Delegates_NotifierStrVT3_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierStrVT3_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierStrVT3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierStrVT3 factory; forwards the string, then the Vector3.
        /// </summary>
        public void Call(string param0, Vector3 param1) { func.Call(param0, param1); }
        public void CallWithSelf(string param0, Vector3 param1) { func.Call(self, param0, param1); }
    }

    class LuaFramework_Delegates_NotifierGO_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierGO_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierGO_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierGO factory; forwards the single GameObject.
        /// </summary>
        public void Call(GameObject param0) { func.Call(param0); }
        public void CallWithSelf(GameObject param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierV3_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierV3_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierV3_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierV3 factory; forwards the single Vector3.
        /// </summary>
        public void Call(Vector3 param0) { func.Call(param0); }
        public void CallWithSelf(Vector3 param0) { func.Call(self, param0); }
    }

    class LuaFramework_Delegates_NotifierBytes_Event : LuaDelegate
    {
        public LuaFramework_Delegates_NotifierBytes_Event(LuaFunction func) : base(func) { }
        public LuaFramework_Delegates_NotifierBytes_Event(LuaFunction func, LuaTable self) : base(func, self) { }
        /// <summary>
        /// Used by the NotifierBytes factory; forwards the byte array as one argument.
        /// </summary>
        public void Call(byte[] param0) { func.Call(param0); }
        /// <summary>
        /// With self, the Lua function receives (self, bytes).
        /// </summary>
        public void CallWithSelf(byte[] param0) { func.Call(self, param0); }
    }
}
