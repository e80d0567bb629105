/*
 * Base for the manager components Facade registers; Facade.GC calls each one's GC hook.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class ManagerBase : BaseMono
    {
        public virtual void GC()
        {
        }
    }

}
