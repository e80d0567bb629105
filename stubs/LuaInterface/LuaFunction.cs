// Stand-in for tolua's runtime: LuaFunction, LuaTable, LuaDelegate, LuaException and LuaByteBuffer.
using System;
using System.Reflection;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    public class LuaByteBuffer
    {
        public byte[] buffer;
        public LuaByteBuffer(byte[] buf) { buffer = buf; }
    }

    // A registry reference to a Lua value. Unreferenced ones are queued by the finalizer and released
    // by the state on its own thread.
    sealed class LuaRef
    {
        internal readonly LuaState state;
        internal readonly IntPtr ptr;   // lua_topointer: the same for the same function or table
        int reference;

        internal LuaRef(LuaState s, Lua l, int idx)
        {
            state = s;
            ptr = l.ToPointer(idx);
            l.PushCopy(idx);
            reference = l.Ref(KeraLua.LuaRegistry.Index);
        }

        ~LuaRef() { if (reference > 0 && !state.disposed) state.pendingUnrefs.Enqueue(reference); }

        internal bool Alive => reference > 0 && !state.disposed;

        internal void Push(LuaState s, Lua l)
        {
            if (Alive && s == state) l.RawGetInteger(LuaState.Registry, reference); else l.PushNil();
        }

        internal Lua Begin(out int top)
        {
            if (!Alive) throw new ObjectDisposedException("the Lua value or its LuaState has been disposed");
            var l = state.Thread();
            top = state.BeginCall(l);
            Push(state, l);
            return l;
        }

        internal void Dispose()
        {
            if (Alive) state.lua.Unref(KeraLua.LuaRegistry.Index, reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }

        internal bool Same(LuaRef o) => ReferenceEquals(this, o) || Alive && o.Alive && state == o.state && ptr == o.ptr;
        internal int Hash => ptr.GetHashCode();
    }

    public class LuaFunction : IDisposable
    {
        internal readonly LuaRef r;

        internal LuaFunction(LuaState s, Lua l, int idx) { r = new LuaRef(s, l, idx); }

        public void Call<T1>(T1 a1) => Exec(a1);
        public void Call<T1, T2>(T1 a1, T2 a2) => Exec(a1, a2);
        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3) => Exec(a1, a2, a3);
        public void Call<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4) => Exec(a1, a2, a3, a4);
        public void Call<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) => Exec(a1, a2, a3, a4, a5);
        public void Call<T1, T2, T3, T4, T5, T6>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6) => Exec(a1, a2, a3, a4, a5, a6);
        public void Call<T1, T2, T3, T4, T5, T6, T7>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7) =>
            Exec(a1, a2, a3, a4, a5, a6, a7);
        public void Call<T1, T2, T3, T4, T5, T6, T7, T8>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8) =>
            Exec(a1, a2, a3, a4, a5, a6, a7, a8);
        public void Call<T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, T6 a6, T7 a7, T8 a8, T9 a9) =>
            Exec(a1, a2, a3, a4, a5, a6, a7, a8, a9);

        // Every result, read by ToObject's rules.
        public object[] Call(params object[] args)
        {
            var l = r.Begin(out int top);
            try
            {
                Run(l, top, args ?? Array.Empty<object>());
                var results = new object[l.GetTop() - top - 1];
                for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToObjectAt(r.state, l, top + 2 + i);
                return results;
            }
            finally { l.SetTop(top); }
        }

        public R Invoke<R>() => (R)InvokeAs(typeof(R), Array.Empty<object>());
        public R Invoke<T1, R>(T1 a1) => (R)InvokeAs(typeof(R), new object[] { a1 });
        public R Invoke<T1, T2, R>(T1 a1, T2 a2) => (R)InvokeAs(typeof(R), new object[] { a1, a2 });
        public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3) => (R)InvokeAs(typeof(R), new object[] { a1, a2, a3 });
        public R Invoke<T1, T2, T3, T4, R>(T1 a1, T2 a2, T3 a3, T4 a4) =>
            (R)InvokeAs(typeof(R), new object[] { a1, a2, a3, a4 });

        public void Dispose() => r.Dispose();

        public static bool operator ==(LuaFunction a, LuaFunction b) => a is null ? b is null : b is not null && a.r.Same(b.r);
        public static bool operator !=(LuaFunction a, LuaFunction b) => !(a == b);
        public override bool Equals(object o) => o is LuaFunction f && this == f;
        public override int GetHashCode() => r.Hash;

        void Exec(params object[] args)
        {
            var l = r.Begin(out int top);
            try { Run(l, top, args); }
            finally { l.SetTop(top); }
        }

        // The first result as ret (nil -> default), or null for void.
        internal object InvokeAs(Type ret, object[] args)
        {
            var l = r.Begin(out int top);
            try
            {
                Run(l, top, args);
                if (ret == typeof(void)) return null;
                if (l.GetTop() < top + 2 || l.Type(top + 2) == LuaType.Nil) return ret.IsValueType ? Activator.CreateInstance(ret) : null;
                return ToLua.To(r.state, l, top + 2, ret);
            }
            finally { l.SetTop(top); }
        }

        void Run(Lua l, int top, object[] args)
        {
            foreach (var a in args) ToLua.PushAny(r.state, l, a);
            LuaState.EndCall(l, top, args.Length);
        }
    }

    public class LuaTable : IDisposable
    {
        internal readonly LuaRef r;

        internal LuaTable(LuaState s, Lua l, int idx) { r = new LuaRef(s, l, idx); }

        // A field is read with metamethods (inherited methods are found), under pcall.
        public LuaFunction GetLuaFunction(string name)
        {
            var l = Begin("get", name, out int top);
            try
            {
                LuaState.EndCall(l, top, 2);
                return l.Type(top + 2) == LuaType.Function ? new LuaFunction(r.state, l, top + 2) : null;
            }
            finally { l.SetTop(top); }
        }

        public void Dispose() => r.Dispose();

        public static bool operator ==(LuaTable a, LuaTable b) => a is null ? b is null : b is not null && a.r.Same(b.r);
        public static bool operator !=(LuaTable a, LuaTable b) => !(a == b);
        public override bool Equals(object o) => o is LuaTable t && this == t;
        public override int GetHashCode() => r.Hash;

        // Stack: handler, helper, table, key.
        Lua Begin(string helper, string key, out int top)
        {
            var l = r.Begin(out top);
            r.state.PushHelper(l, helper);
            l.Insert(-2);
            l.PushString(key);
            return l;
        }
    }

    // The base of DelegateFactory's X_Event classes: the function (and self) a delegate calls.
    public abstract class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        protected LuaDelegate(LuaFunction func) { this.func = func; }
        protected LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }
    }
}
