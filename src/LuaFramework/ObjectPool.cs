/*
 * Reuses instances of a class on a stack: Get pops one or constructs a new T when the stack is
 * empty, and Return pushes back without checks, so an object returned twice is handed out twice.
 * Clear only drops the references.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
/// <summary>
/// 对象池
/// </summary>
public class ObjectPool<T> where T : class, new() {

    private readonly Stack<T> stack = new Stack<T>();

    public void Dispose() {
        Clear();
    }

    void Add(T obj) {
        stack.Push(obj);
    }

    void Remove() {
        Pop();
    }

    T Create() {
        return new T();
    }

    T Pop() {
        T t = null;
        if (stack.Count > 0) {
            t = stack.Pop();
        }
        return t;
    }

    public void Clear() {
        while (stack.Count > 0) {
            Remove();
        }
    }

    /// <summary>
    /// 获取对象
    /// </summary>
    public T Get() {
        T t = Pop();
        if (t == null) { return Create(); }
        return t;
    }

    /// <summary>
    /// 回收对象
    /// </summary>
    /// <param name="obj"></param>
    public void Return(T obj) {
        Add(obj);
    }

}
}
