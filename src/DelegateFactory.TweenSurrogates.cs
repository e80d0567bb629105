/*
 * Turns Lua functions into DOTween getter and setter delegates for ulong, string and the Vector2,
 * Vector3, Vector4, Quaternion and Color surrogate wrappers. Each delegate type gets three members
 * of the same shape. A factory wraps a LuaFunction, optionally with a self table, in a per-type
 * event object and returns one of that object's methods as the delegate. A Check method asks
 * TypeChecker whether the value at a Lua stack position fits that delegate type, and a Push method
 * hands a delegate to ToLua. The members share no state, and each factory call builds a fresh
 * wrapper.
 */
using System;
using LuaInterface;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;

public partial class DelegateFactory
{
    /// <summary>
    /// Produces a DOSetter&lt;ulong&gt; that is never null. A missing function yields a
    /// placeholder; otherwise the result is bound to a newly constructed wrapper, so two calls with
    /// the same func return delegates with two separate wrapper objects.
    /// </summary>
    public DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
        // A null func is not treated as an error. The caller gets a delegate that accepts the
        // ulong and discards it, so a tween writing through it changes nothing and no Lua code
        // runs.
        if (func == null)
        {
            DOSetter<ulong> fn = delegate(ulong param0) { };
            return fn;
        }

        // flag picks the binding. False wraps func alone and exposes Call; true also stores self
        // and exposes CallWithSelf. When flag is false, self is never read, so a table passed with
        // flag false is silently dropped.
        if (!flag)
        {
            // The single-argument constructor is used here, so this wrapper carries no self table.
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func);
            DOSetter<ulong> d = target.Call;
            // The wrapper's method field receives the MethodInfo of the delegate just built. That
            // value only exists once the method group has been bound to d, which is why this
            // assignment follows the delegate creation rather than happening in the constructor.
            target.method = d.Method;
            return d;
        }
        else
        {
            // Both func and self go into the wrapper. Nothing in this method checks self, so it
            // may still be null even on this branch.
            DG_Tweening_Core_DOSetter_ulong_Event target = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
            DOSetter<ulong> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Tests whether the Lua value at index pos of state L can serve as a DOSetter&lt;ulong&gt;.
    /// The whole decision comes from TypeChecker.CheckDelegateType with the closed generic type.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<ulong>), L, pos);
    }

    /// <summary>
    /// Hands o to ToLua.Push for state L. No type-specific work is done here, so this method
    /// differs from the other Push methods only in its parameter type.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DOSetter<ulong> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Has the same shape as the ulong setter factory, but builds a getter that takes no argument
    /// and returns a string.
    /// </summary>
    public DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Without a function, the placeholder getter returns null rather than an empty string,
            // so a consumer of the value must accept null.
            DOGetter<string> fn = delegate() { return null; };
            return fn;
        }

        // With flag false, the getter's value comes from the wrapper's Call method bound to func
        // alone.
        if (!flag)
        {
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func);
            DOGetter<string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // The self-bound getter exposes CallWithSelf, so the string it returns comes from that
            // wrapper method with self stored alongside func.
            DG_Tweening_Core_DOGetter_string_Event target = new DG_Tweening_Core_DOGetter_string_Event(func, self);
            DOGetter<string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the stack slot against DOGetter&lt;string&gt;, a different closed type from
    /// DOSetter&lt;string&gt;; a value matching one is not automatically accepted for the other.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<string>), L, pos);
    }

    /// <summary>
    /// Pushes a string getter through the same ToLua.Push call used for every other delegate in
    /// this class.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DOGetter<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Setter for strings. This method only chooses the wrapper and binding; the incoming string is
    /// passed on by the wrapper's Call or CallWithSelf, not here.
    /// </summary>
    public DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The placeholder setter drops whatever string arrives, whether null or not.
            DOSetter<string> fn = delegate(string param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func);
            DOSetter<string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Self-bound variant for string setters, with the same method bookkeeping as the other
            // factories.
            DG_Tweening_Core_DOSetter_string_Event target = new DG_Tweening_Core_DOSetter_string_Event(func, self);
            DOSetter<string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Uses DOSetter&lt;string&gt; as the expected type, matching the factory above.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<string>), L, pos);
    }

    /// <summary>
    /// Push counterpart for string setters.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DOSetter<string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// From here on, each surrogate wrapper type, starting with Vector2Wrapper, repeats the getter
    /// and setter pair. Each uses its own event class named after the full delegate type, so a new
    /// wrapper type needs a matching event class as well as these three members.
    /// </summary>
    public DOGetter<Vector2Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // default(Vector2Wrapper) is the all-zero value if the wrapper is a struct and null if
            // it is a class. Either way, the placeholder getter never calls into Lua.
            DOGetter<Vector2Wrapper> fn = delegate() { return default(Vector2Wrapper); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
            DOGetter<Vector2Wrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Self-bound Vector2Wrapper getter, built in the same order as the others: construct,
            // bind, then record the method.
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func, self);
            DOGetter<Vector2Wrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Tests the stack slot against the closed type DOGetter&lt;Vector2Wrapper&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<Vector2Wrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, DOGetter<Vector2Wrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector2Wrapper setter factory. It mirrors the getter, but the delegate takes the value
    /// instead of returning it.
    /// </summary>
    public DOSetter<Vector2Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // A placeholder that ignores the Vector2Wrapper it is given, used when no Lua function
            // is supplied.
            DOSetter<Vector2Wrapper> fn = delegate(Vector2Wrapper param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func);
            DOSetter<Vector2Wrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            // Self-bound setter. The value reaches Lua through CallWithSelf on this wrapper.
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper_Event(func, self);
            DOSetter<Vector2Wrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<Vector2Wrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(IntPtr L, DOSetter<Vector2Wrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector3Wrapper getter factory, with the same null, flag-false and flag-true cases as above.
    /// </summary>
    public DOGetter<Vector3Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Yields default(Vector3Wrapper) when there is no function, which is the zero value
            // for a struct type.
            DOGetter<Vector3Wrapper> fn = delegate() { return default(Vector3Wrapper); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
            DOGetter<Vector3Wrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func, self);
            DOGetter<Vector3Wrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<Vector3Wrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, DOGetter<Vector3Wrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector3Wrapper setter factory. Each call allocates a new event object on either flag branch.
    /// </summary>
    public DOSetter<Vector3Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<Vector3Wrapper> fn = delegate(Vector3Wrapper param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func);
            DOSetter<Vector3Wrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper_Event(func, self);
            DOSetter<Vector3Wrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<Vector3Wrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(IntPtr L, DOSetter<Vector3Wrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector4Wrapper getter factory, following the same three-way choice between placeholder, Call
    /// and CallWithSelf.
    /// </summary>
    public DOGetter<Vector4Wrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // Returns default(Vector4Wrapper) without touching Lua when func is null.
            DOGetter<Vector4Wrapper> fn = delegate() { return default(Vector4Wrapper); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
            DOGetter<Vector4Wrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func, self);
            DOGetter<Vector4Wrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<Vector4Wrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, DOGetter<Vector4Wrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Vector4Wrapper setter factory. self matters only when flag is true.
    /// </summary>
    public DOSetter<Vector4Wrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<Vector4Wrapper> fn = delegate(Vector4Wrapper param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func);
            DOSetter<Vector4Wrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper_Event(func, self);
            DOSetter<Vector4Wrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<Vector4Wrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(IntPtr L, DOSetter<Vector4Wrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// QuaternionWrapper getter factory. With no function it returns default(QuaternionWrapper); if
    /// that type is a struct, this is all four components zero, not an identity rotation.
    /// </summary>
    public DOGetter<QuaternionWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOGetter<QuaternionWrapper> fn = delegate() { return default(QuaternionWrapper); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
            DOGetter<QuaternionWrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func, self);
            DOGetter<QuaternionWrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<QuaternionWrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, DOGetter<QuaternionWrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// QuaternionWrapper setter factory. The null case discards the incoming rotation.
    /// </summary>
    public DOSetter<QuaternionWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<QuaternionWrapper> fn = delegate(QuaternionWrapper param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func);
            DOSetter<QuaternionWrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper_Event(func, self);
            DOSetter<QuaternionWrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<QuaternionWrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(IntPtr L, DOSetter<QuaternionWrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ColorWrapper getter factory, the last getter in this set.
    /// </summary>
    public DOGetter<ColorWrapper> DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            // With no function, the getter returns default(ColorWrapper); if that type is a
            // struct, every channel, alpha included, is zero.
            DOGetter<ColorWrapper> fn = delegate() { return default(ColorWrapper); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
            DOGetter<ColorWrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func, self);
            DOGetter<ColorWrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOGetter<ColorWrapper>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, DOGetter<ColorWrapper> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// ColorWrapper setter factory, the last factory here, with the same binding rules as the
    /// others.
    /// </summary>
    public DOSetter<ColorWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DOSetter<ColorWrapper> fn = delegate(ColorWrapper param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
            DOSetter<ColorWrapper> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func, self);
            DOSetter<ColorWrapper> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    /// <summary>
    /// Checks the stack slot against DOSetter&lt;ColorWrapper&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DOSetter<ColorWrapper>), L, pos);
    }

    /// <summary>
    /// The last Push in the set. Like every Push here, it does no checking of o, so ToLua.Push
    /// alone decides what happens with a null delegate.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L, DOSetter<ColorWrapper> o)
    {
        ToLua.Push(L, o);
    }
}
