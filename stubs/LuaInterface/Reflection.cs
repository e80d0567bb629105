// Stand-in for tolua's runtime: EventObject/EventOp and the reflection helpers LuaField, LuaProperty, LuaMethod, LuaConstructor.
using System;
using System.Reflection;

namespace LuaInterface
{
    // In the helpers the helper itself is at stack index 1 (its wrap hands on the whole stack); an instance
    // member's target follows at 2, then the value or the arguments.

    public enum EventOp { Add, Sub }

    // What `event + func` / `event - func` hands back to an event's setter.
    public class EventObject
    {
        public Delegate func;
        public EventOp op;
        public Type type;

        public EventObject(Type t) { type = t; }
    }

    public class LuaField
    {
        readonly FieldInfo field;
        internal LuaField(FieldInfo field) { this.field = field; }

        public int Get(IntPtr L)
        {
            var (s, l) = LuaState.From(L);
            object target = field.IsStatic ? null : ToLua.To(s, l, 2, field.DeclaringType);
            ToLua.PushAny(s, l, field.GetValue(target));
            return 1;
        }

        public int Set(IntPtr L)
        {
            var (s, l) = LuaState.From(L);
            object target = field.IsStatic ? null : ToLua.To(s, l, 2, field.DeclaringType);
            field.SetValue(target, ToLua.To(s, l, field.IsStatic ? 2 : 3, field.FieldType));
            return 0;
        }
    }

    public class LuaProperty
    {
        readonly PropertyInfo property;
        internal LuaProperty(PropertyInfo property) { this.property = property; }

        bool IsStatic => (property.GetMethod ?? property.SetMethod).IsStatic;

        public int Get(IntPtr L)
        {
            var (s, l) = LuaState.From(L);
            object target = IsStatic ? null : ToLua.To(s, l, 2, property.DeclaringType);
            ToLua.PushAny(s, l, property.GetValue(target));
            return 1;
        }

        public int Set(IntPtr L)
        {
            var (s, l) = LuaState.From(L);
            object target = IsStatic ? null : ToLua.To(s, l, 2, property.DeclaringType);
            property.SetValue(target, ToLua.To(s, l, IsStatic ? 2 : 3, property.PropertyType));
            return 0;
        }
    }

    public class LuaMethod
    {
        MethodInfo method;
        internal LuaMethod(MethodInfo method) { this.method = method; }

        public int Call(IntPtr L)
        {
            var m = method ?? throw new LuaException("the method has been destroyed");
            var (s, l) = LuaState.From(L);
            object target = m.IsStatic ? null : ToLua.To(s, l, 2, m.DeclaringType);
            object r = m.Invoke(target, Args.Read(s, l, m.IsStatic ? 2 : 3, m.GetParameters()));
            if (m.ReturnType == typeof(void)) return 0;
            ToLua.PushAny(s, l, r);
            return 1;
        }

        public void Destroy() => method = null;
    }

    public class LuaConstructor
    {
        ConstructorInfo ctor;
        internal LuaConstructor(ConstructorInfo ctor) { this.ctor = ctor; }

        public int Call(IntPtr L)
        {
            var c = ctor ?? throw new LuaException("the constructor has been destroyed");
            var (s, l) = LuaState.From(L);
            ToLua.PushAny(s, l, c.Invoke(Args.Read(s, l, 2, c.GetParameters())));
            return 1;
        }

        public void Destroy() => ctor = null;
    }

    static class Args
    {
        // Arguments from index first on; a missing optional one takes its default.
        internal static object[] Read(LuaState s, KeraLua.Lua l, int first, ParameterInfo[] ps)
        {
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = first + i > l.GetTop() && ps[i].HasDefaultValue ? ps[i].DefaultValue : ToLua.To(s, l, first + i, ps[i].ParameterType);
            return args;
        }
    }
}
