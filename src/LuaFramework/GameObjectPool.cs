/*
 * Pools clones of one template GameObject on a stack: returned clones are deactivated and parked
 * under the pool parent, and Get reactivates one or instantiates a new clone when the stack is
 * empty. A maxSize of 0 means no cap. The template itself is moved under the pool parent and
 * deactivated for the pool's lifetime, and Dispose puts it back under its earlier parent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
public class GameObjectPool : IDisposable {

    public string poolName;

    Transform originalParent;
    GameObject original;
    Transform parent;
    int maxSize;

    Stack<GameObject> stack;

    public GameObjectPool(string poolName, GameObject original,
        Transform parent, int maxSize = 0, int initCount = 0) {

        this.poolName = poolName;
        this.original = original;
        this.parent = parent;
        this.maxSize = maxSize;

        // A nonzero maxSize caps initCount: maxSize 3 with initCount 5 pre-creates 3.
        if (maxSize != 0 && maxSize < initCount) { initCount = maxSize; }

        //初始化
        originalParent = original.transform.parent;

        original.transform.SetParent(parent, false);
        original.SetActive(false);

        stack = new Stack<GameObject>();

        for (int i = 0; i < initCount; i++) {
            Add(Create());
        }
    }

    public void Dispose() {
        Clear();
        if (originalParent != null && original != null && original.transform != null) {
            original.transform.SetParent(originalParent, false);
        }
    }

    void Add(GameObject go) {
        go.SetActive(false);
        go.transform.SetParent(parent, false);

        stack.Push(go);

        if (maxSize != 0) {
            // Trimming pops from the top, so when the pool is already full the object just
            // returned is the one destroyed.
            while (stack.Count > maxSize) {
                Remove();
            }
        }
    }

    void Remove() {
        var go = Pop();
        if (go != null)
            UnityEngine.Object.Destroy(go);
    }

    GameObject Create() {
        // The template is inactive, so clones start inactive and are activated here.
        GameObject go = UnityEngine.Object.Instantiate(original, parent) as GameObject;

        go.SetActive(true);

        return go;
    }

    GameObject Pop() {
        if (stack.Count > 0) {
            GameObject go = stack.Pop();
            go.SetActive(true);
            return go;
        }
        return null;
    }

    public void Clear() {
        while (stack.Count > 0) {
            Remove();
        }
    }

    public GameObject Get(Transform parent = null) {
        GameObject go = Pop();
        if (go == null) { go = Create(); }
        if (parent != null) {
            go.transform.SetParent(parent);
            go.transform.ToLocalDefault();
        }
        return go;
    }

    public void Return(GameObject po) {
        Add(po);
    }

}
}
