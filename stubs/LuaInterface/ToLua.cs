// Stand-in for tolua's runtime: ToLua, moving values between the Lua stack and C# (push, check, to).
using System;
using System.Collections;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Color = UnityEngine.Color;
using Color32 = UnityEngine.Color32;
using Rect = UnityEngine.Rect;
using Quaternion = UnityEngine.Quaternion;

namespace LuaInterface
{
    public static class ToLua
    {
        // ---- push ----

        public static void Push(IntPtr L, object o) => Push0(L, o);
        public static void Push(IntPtr L, Delegate d) => Push0(L, d);
        public static void Push(IntPtr L, Enum e) => Push0(L, e);
        public static void Push(IntPtr L, Array a) => Push0(L, a);
        public static void Push(IntPtr L, UnityEngine.Object o) => Push0(L, o);
        public static void Push(IntPtr L, EventObject ev) => Push0(L, ev);
        public static void Push(IntPtr L, IEnumerator e) => Push0(L, e);
        public static void Push(IntPtr L, Vector2 v) => Push0(L, v);
        public static void Push(IntPtr L, Vector3 v) => Push0(L, v);
        public static void Push(IntPtr L, Color c) => Push0(L, c);
        public static void PushObject(IntPtr L, object o) => Push0(L, o);
        public static void PushSealed<T>(IntPtr L, T o) => Push0(L, o);
        public static void PushValue<T>(IntPtr L, T v) where T : struct => Push0(L, v);

        static void Push0(IntPtr L, object o)
        {
            var (s, l) = LuaState.From(L);
            PushAny(s, l, o);
        }

        // null -> nil, strings/numbers/booleans as Lua values, the Unity value types as tables,
        // LuaFunction/LuaTable as what they reference, LuaByteBuffer as a string, anything else as userdata.
        internal static void PushAny(LuaState s, Lua l, object o)
        {
            switch (o)
            {
                case null: l.PushNil(); return;
                case string str: l.PushString(str); return;
                case bool b: l.PushBoolean(b); return;
                case LuaFunction f: f.r.Push(s, l); return;
                case LuaTable t: t.r.Push(s, l); return;
                case LuaByteBuffer bb: if (bb.buffer == null) l.PushNil(); else l.PushBuffer(bb.buffer); return;
                // Vector2, Vector3, Quaternion and Color come out here as plain tables with no
                // metatable, unlike tolua, which builds them through its Lua-side classes of those
                // names so the pushed values carry those classes' methods.
                case Vector2 v: PushTable(l, XY, v.x, v.y); return;
                case Vector3 v: PushTable(l, XYZ, v.x, v.y, v.z); return;
                case Quaternion q: PushTable(l, XYZW, q.x, q.y, q.z, q.w); return;
                case Color c: PushTable(l, RGBA, c.r, c.g, c.b, c.a); return;
                case Color32 c: PushTable(l, RGBA, c.r, c.g, c.b, c.a); return;
                case Rect r: PushTable(l, XYWH, r.x, r.y, r.width, r.height); return;
                case UnityEngine.Object u when u == null: l.PushNil(); return;
                case Enum: s.PushObject(l, o); return;
            }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Char: case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                    l.PushInteger(Convert.ToInt64(o)); return;
                case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    l.PushNumber(Convert.ToDouble(o)); return;
            }
            s.PushObject(l, o);
        }

        static readonly string[] XY = { "x", "y" }, XYZ = { "x", "y", "z" }, XYZW = { "x", "y", "z", "w" },
            RGBA = { "r", "g", "b", "a" }, XYWH = { "x", "y", "width", "height" };

        static void PushTable(Lua l, string[] keys, params double[] values)
        {
            l.CreateTable(0, keys.Length);
            for (int i = 0; i < keys.Length; i++) { l.PushNumber(values[i]); l.SetField(-2, keys[i]); }
        }

        public static int op_ToString(IntPtr L)
        {
            var (s, l) = LuaState.From(L);
            object o = l.Type(1) == LuaType.UserData ? s.ObjectAt(l, 1) : ToObjectAt(s, l, 1);
            l.PushString(o?.ToString() ?? "nil");
            return 1;
        }

        public static void Destroy(IntPtr L)
        {
            var (s, l) = LuaState.From(L);
            s.Release(l, 1);
        }

        // ---- read ----

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count) throw new LuaException($"wrong number of arguments: {count} expected, got {n}");
        }

        public static object ToObject(IntPtr L, int pos) { var (s, l) = LuaState.From(L); return ToObjectAt(s, l, pos); }
        public static object ToVarObject(IntPtr L, int pos) => ToObject(L, pos);

        public static object[] ToParamsObject(IntPtr L, int pos, int count)
        {
            var (s, l) = LuaState.From(L);
            var r = new object[Math.Max(count, 0)];
            for (int i = 0; i < r.Length; i++) r[i] = ToObjectAt(s, l, pos + i);
            return r;
        }

        public static object CheckObject<T>(IntPtr L, int pos) => Check(L, pos, typeof(T));
        public static object CheckObject(IntPtr L, int pos, Type t) => Check(L, pos, t);
        public static string CheckString(IntPtr L, int pos) => (string)Check(L, pos, typeof(string));
        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) => (LuaFunction)Check(L, pos, typeof(LuaFunction));
        public static LuaTable CheckLuaTable(IntPtr L, int pos) => (LuaTable)Check(L, pos, typeof(LuaTable));
        public static byte[] CheckByteBuffer(IntPtr L, int pos) => (byte[])Check(L, pos, typeof(byte[]));
        public static string[] CheckStringArray(IntPtr L, int pos) => (string[])Check(L, pos, typeof(string[]));
        public static T[] CheckObjectArray<T>(IntPtr L, int pos) => (T[])Check(L, pos, typeof(T[]));
        public static object[] CheckObjectArray(IntPtr L, int pos) => (object[])Check(L, pos, typeof(object[]));
        public static T[] CheckNumberArray<T>(IntPtr L, int pos) => (T[])Check(L, pos, typeof(T[]));
        public static T[] CheckStructArray<T>(IntPtr L, int pos) => (T[])Check(L, pos, typeof(T[]));
        public static T[] ToNumberArray<T>(IntPtr L, int pos) => (T[])Try(L, pos, typeof(T[]));
        public static string ToString(IntPtr L, int pos) => (string)Try(L, pos, typeof(string));
        public static Vector2 ToVector2(IntPtr L, int pos) => Try(L, pos, typeof(Vector2)) is Vector2 v ? v : default;
        public static Vector3 ToVector3(IntPtr L, int pos) => Try(L, pos, typeof(Vector3)) is Vector3 v ? v : default;
        public static Color ToColor(IntPtr L, int pos) => Try(L, pos, typeof(Color)) is Color c ? c : default;

        public static LuaFunction ToLuaFunction(IntPtr L, int pos)
        {
            var (s, l) = LuaState.From(L);
            return l.Type(pos) == LuaType.Function ? new LuaFunction(s, l, pos) : null;
        }

        // nil -> null, a delegate userdata -> that delegate, a Lua function -> DelegateTraits<T>.Create(func).
        public static T CheckDelegate<T>(IntPtr L, int pos)
        {
            var (s, l) = LuaState.From(L);
            if (l.Type(pos) == LuaType.Function) return DelegateTraits<T>.Create(new LuaFunction(s, l, pos));
            return (T)To(s, l, pos, typeof(T));
        }

        public static Delegate CheckDelegate(Type t, IntPtr L, int pos)
        {
            if (!typeof(Delegate).IsAssignableFrom(t)) throw new LuaException(t.Name + " is not a delegate type");
            return (Delegate)Check(L, pos, t);
        }

        static object Check(IntPtr L, int pos, Type t) { var (s, l) = LuaState.From(L); return To(s, l, pos, t); }

        static object Try(IntPtr L, int pos, Type t)
        {
            var (s, l) = LuaState.From(L);
            return Is(s, l, pos, t) ? Read(s, l, pos, t) : null;
        }

        // ---- the conversion rules, shared by every reader, TypeChecker and LuaFunction ----

        // nil->null, boolean->bool, number->double, string->string, function->LuaFunction, table->LuaTable, userdata->object.
        internal static object ToObjectAt(LuaState s, Lua l, int idx) => l.Type(idx) switch
        {
            LuaType.Boolean => l.ToBoolean(idx),
            LuaType.Number => l.ToNumber(idx),
            LuaType.String => l.ToString(idx, false),
            LuaType.Function => new LuaFunction(s, l, idx),
            LuaType.Table => new LuaTable(s, l, idx),
            LuaType.UserData => s.ObjectAt(l, idx),
            _ => null,
        };

        // The value at idx as a t, or a LuaException naming the argument.
        internal static object To(LuaState s, Lua l, int idx, Type t)
        {
            if (!Is(s, l, idx, t)) throw new LuaException($"bad argument #{idx} ({t.Name} expected, got {TypeName(s, l, idx)})");
            return Read(s, l, idx, t);
        }

        internal static string TypeName(LuaState s, Lua l, int idx) =>
            l.Type(idx) == LuaType.UserData && s.ObjectAt(l, idx) is object o ? o.GetType().Name : l.TypeName(idx);

        // Whether the value at idx can be read as a t (nil passes for reference types).
        internal static bool Is(LuaState s, Lua l, int idx, Type t)
        {
            var lt = l.Type(idx);
            if (t == typeof(object)) return true;
            if (lt == LuaType.Nil || lt == LuaType.None) return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (lt == LuaType.UserData) return t.IsInstanceOfType(s.ObjectAt(l, idx));
            if (t.IsEnum) return lt == LuaType.Number;
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return lt == LuaType.Boolean;
                case TypeCode.String: return lt == LuaType.String || lt == LuaType.Number;
                case TypeCode.Char: return lt == LuaType.Number || lt == LuaType.String && l.RawLen(idx) == 1;
                case >= TypeCode.SByte and <= TypeCode.Decimal: return lt == LuaType.Number;
            }
            if (t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t)) return lt == LuaType.Function;
            if (t == typeof(LuaTable)) return lt == LuaType.Table;
            if (t == typeof(byte[]) && lt == LuaType.String) return true;
            return lt == LuaType.Table && (IsValueTable(t) || t.IsArray && t.GetArrayRank() == 1);
        }

        // Reads the value at idx as a t; Is(s, l, idx, t) has passed.
        static object Read(LuaState s, Lua l, int idx, Type t)
        {
            idx = l.AbsIndex(idx);
            var lt = l.Type(idx);
            if (t == typeof(object)) return ToObjectAt(s, l, idx);
            if (lt == LuaType.Nil || lt == LuaType.None) return null;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (lt == LuaType.UserData) return s.ObjectAt(l, idx);
            if (t.IsEnum) return Enum.ToObject(t, (long)l.ToNumber(idx));
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return l.ToBoolean(idx);
                case TypeCode.String: return StringAt(l, idx);
                case TypeCode.Char: return lt == LuaType.Number ? (char)l.ToInteger(idx) : l.ToString(idx, false)[0];
                case TypeCode.Single: return (float)l.ToNumber(idx);
                case TypeCode.Double: return l.ToNumber(idx);
                case TypeCode.Decimal: return (decimal)l.ToNumber(idx);
                case >= TypeCode.SByte and <= TypeCode.UInt64:
                    return Convert.ChangeType(l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx), t);
            }
            if (t == typeof(LuaFunction)) return new LuaFunction(s, l, idx);
            if (typeof(Delegate).IsAssignableFrom(t)) return TypeChecker.MakeDelegate(t, new LuaFunction(s, l, idx));
            if (t == typeof(LuaTable)) return new LuaTable(s, l, idx);
            if (t == typeof(byte[])) return l.ToBuffer(idx);
            if (IsValueTable(t)) return ReadValueTable(l, idx, t);
            // a Lua array (1..#t) into a C# array
            Type et = t.GetElementType();
            var array = Array.CreateInstance(et, (int)l.RawLen(idx));
            for (int i = 0; i < array.Length; i++)
            {
                l.RawGetInteger(idx, i + 1);
                try { array.SetValue(To(s, l, -1, et), i); } finally { l.Pop(1); }
            }
            return array;
        }

        static bool IsValueTable(Type t) => t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color)
            || t == typeof(Color32) || t == typeof(Rect) || t == typeof(Quaternion);

        static object ReadValueTable(Lua l, int idx, Type t)
        {
            float F(string k, float dflt = 0)
            {
                l.PushString(k);
                float v = l.RawGet(idx) == LuaType.Number ? (float)l.ToNumber(-1) : dflt;
                l.Pop(1);
                return v;
            }
            if (t == typeof(Vector2)) return new Vector2(F("x"), F("y"));
            if (t == typeof(Vector3)) return new Vector3(F("x"), F("y"), F("z"));
            if (t == typeof(Color)) return new Color(F("r"), F("g"), F("b"), F("a", 1));
            if (t == typeof(Color32)) return new Color32((byte)F("r"), (byte)F("g"), (byte)F("b"), (byte)F("a", 255));
            if (t == typeof(Rect)) return new Rect(F("x"), F("y"), F("width"), F("height"));
            return new Quaternion { x = F("x"), y = F("y"), z = F("z"), w = F("w", 1) };
        }

        // A number is formatted by Lua on a copy, so the stack slot stays a number.
        static string StringAt(Lua l, int idx)
        {
            if (l.Type(idx) == LuaType.String) return l.ToString(idx, false);
            l.PushCopy(idx);
            string str = l.ToString(-1, false);
            l.Pop(1);
            return str;
        }
    }
}
