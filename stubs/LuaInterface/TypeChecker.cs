// Stand-in for tolua's runtime: TypeChecker (overload checks) and the TypeTraits/StackTraits/DelegateTraits registries.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public static class TypeChecker
    {
        /// <summary>
        /// Besides checking, these overloads also swap a Lua function or number argument in its
        /// slot for a userdata (see Replace). tolua's own CheckTypes only checks the types and
        /// leaves the stack as it is.
        /// </summary>
        public static bool CheckTypes<T1>(IntPtr L, int pos) =>
            Is<T1>(L, pos) && Replace(L, pos, typeof(T1));
        public static bool CheckTypes<T1, T2>(IntPtr L, int pos) =>
            Is<T1>(L, pos) && Is<T2>(L, pos + 1) && Replace(L, pos, typeof(T1), typeof(T2));
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos) =>
            Is<T1>(L, pos) && Is<T2>(L, pos + 1) && Is<T3>(L, pos + 2) && Replace(L, pos, typeof(T1), typeof(T2), typeof(T3));
        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos) =>
            Is<T1>(L, pos) && Is<T2>(L, pos + 1) && Is<T3>(L, pos + 2) && Is<T4>(L, pos + 3)
            && Replace(L, pos, typeof(T1), typeof(T2), typeof(T3), typeof(T4));
        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos) =>
            Is<T1>(L, pos) && Is<T2>(L, pos + 1) && Is<T3>(L, pos + 2) && Is<T4>(L, pos + 3) && Is<T5>(L, pos + 4)
            && Replace(L, pos, typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5));

        public static bool CheckParamsType<T>(IntPtr L, int pos, int count)
        {
            for (int i = 0; i < count; i++) if (!Is<T>(L, pos + i)) return false;
            return true;
        }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos) => Is(L, pos, t);
        public static bool CheckEnumType(Type t, IntPtr L, int pos) => Is(L, pos, t);

        static bool Is<T>(IntPtr L, int pos) => TypeTraits<T>.Check(L, pos);

        // A number passes CheckString, but not an overload check for a string.
        internal static bool Is(IntPtr L, int pos, Type t)
        {
            var (s, l) = LuaState.From(L);
            if (t == typeof(string) && l.Type(pos) == LuaType.Number) return false;
            return ToLua.Is(s, l, pos, t);
        }

        // Once every type passed, a Lua function checked as a delegate type (or a number checked as an enum)
        // is replaced in its slot by a userdata holding the delegate (the enum value), so the wrap can read
        // it back with a cast of ToObject.
        static bool Replace(IntPtr L, int pos, params Type[] types)
        {
            var (s, l) = LuaState.From(L);
            for (int i = 0; i < types.Length; i++)
            {
                var lt = l.Type(pos + i);
                bool replace = typeof(Delegate).IsAssignableFrom(types[i]) ? lt == LuaType.Function : types[i].IsEnum && lt == LuaType.Number;
                if (!replace) continue;
                ToLua.PushAny(s, l, ToLua.To(s, l, pos + i, types[i]));
                l.Replace(pos + i);
            }
            return true;
        }

        static readonly ConcurrentDictionary<Type, Func<LuaFunction, Delegate>> creators = new();

        // DelegateTraits<t>.Create(func), reached by reflection.
        internal static Delegate MakeDelegate(Type t, LuaFunction func) => creators.GetOrAdd(t, type =>
        {
            var m = typeof(DelegateTraits<>).MakeGenericType(type).GetMethod("Create", new[] { typeof(LuaFunction) });
            return f => (Delegate)m.Invoke(null, new object[] { f });
        })(func);
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => TypeChecker.Is(L, pos, typeof(T));
        public static void Init(Func<IntPtr, int, bool> check) => Check = check;
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, v) => ToLua.Push(L, (object)v);
        public static T Check(IntPtr L, int pos)
        {
            var (s, l) = LuaState.From(L);
            return (T)ToLua.To(s, l, pos, typeof(T));
        }
    }

    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, T> create;

        public static void Init(Func<LuaFunction, LuaTable, bool, T> create) => DelegateTraits<T>.create = create;
        public static T Create(LuaFunction func) => Create(func, null, false);
        public static T Create(LuaFunction func, LuaTable self) => Create(func, self, true);

        static T Create(LuaFunction func, LuaTable self, bool flag)
        {
            if (create == null) throw NotRegistered();
            if (func == null) return create(func, self, flag);
            var made = func.r.state.delegates;
            var key = (typeof(T), func.r.ptr, self?.r.ptr ?? IntPtr.Zero);
            lock (made)
            {
                if (made.TryGetValue(key, out var w) && w.TryGetTarget(out Delegate d)) return (T)(object)d;
                T t = create(func, self, flag);
                made[key] = new WeakReference<Delegate>((Delegate)(object)t);
                return t;
            }
        }
        static LuaException NotRegistered() => new LuaException("delegate type not registered by DelegateFactory: " + typeof(T).FullName);
    }
}
