/*
 * Base MonoBehaviour that gives subclasses lazy access to the Facade singleton and to the managers
 * it registers. Each property looks its object up once, keeps it in a private field and returns
 * that field afterwards. A null lookup is not stored, so it is retried on the next access.
 * Touching any property creates the Facade if none exists yet, and OnDestroy drops the cached
 * references and sets destroyed.
 */
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public class BaseMono : MonoBehaviour
    {
        private Facade _Facade;
        /// <summary>
        /// Set by Dispose or OnDestroy; Facade.ContainManager reads it on managers and treats a
        /// manager with this flag set as gone.
        /// </summary>
        public bool destroyed = false;

        private LuaManager _LuaMgr;
        private LuaFacadeManager _LuaFacadeMgr;
        private ResourceManager _ResMgr;
        private SoundManager _SoundMgr;
        private TimerManager _TimerMgr;
        private ThreadManager _ThreadMgr;
        private PoolManager _PoolMgr;

        protected virtual void Awake()
        {
        }

        internal virtual void Dispose()
        {
            destroyed = true;
        }

        protected virtual void OnDestroy()
        {
            destroyed = true;
            _Facade = null;
            _LuaMgr = null;
            _ResMgr = null;
            _SoundMgr = null;
            _TimerMgr = null;
            _ThreadMgr = null;
            _PoolMgr = null;
        }

        protected Facade facade
        {
            get
            {
                // Facade.Instance builds the Facade on first use, which also adds every manager
                // component, so this read can create scene objects.
                if (_Facade == null)
                {
                    _Facade = Facade.Instance;
                }
                return _Facade;
            }
        }

        protected LuaManager LuaManager
        {
            get
            {
                if (_LuaMgr == null)
                {
                    // GetManager returns null when the name is unregistered or holds another type,
                    // and that null is not cached.
                    _LuaMgr = facade.GetManager<LuaManager>("LuaManager");
                }
                return _LuaMgr;
            }
        }

        protected LuaFacadeManager LuaFacadeManager
        {
            get
            {
                if (_LuaFacadeMgr == null)
                {
                    _LuaFacadeMgr = facade.GetManager<LuaFacadeManager>("LuaFacadeManager");
                }
                return _LuaFacadeMgr;
            }
        }

        protected ResourceManager ResManager
        {
            get
            {
                if (_ResMgr == null)
                {
                    _ResMgr = facade.GetManager<ResourceManager>("ResourceManager");
                }
                return _ResMgr;
            }
        }

        protected SoundManager SoundManager
        {
            get
            {
                if (_SoundMgr == null)
                {
                    _SoundMgr = facade.GetManager<SoundManager>("SoundManager");
                }
                return _SoundMgr;
            }
        }

        protected TimerManager TimerManager
        {
            get
            {
                if (_TimerMgr == null)
                {
                    // The key is the name Facade registers the timer under, "TimeManager", not the
                    // type name; any other string returns null here.
                    _TimerMgr = facade.GetManager<TimerManager>("TimeManager");
                }
                return _TimerMgr;
            }
        }

        protected ThreadManager ThreadManager
        {
            get
            {
                if (_ThreadMgr == null)
                {
                    _ThreadMgr = facade.GetManager<ThreadManager>("ThreadManager");
                }
                return _ThreadMgr;
            }
        }

        protected PoolManager PoolManager
        {
            get
            {
                if (_PoolMgr == null)
                {
                    _PoolMgr = facade.GetManager<PoolManager>("PoolManager");
                }
                return _PoolMgr;
            }
        }


    }
}
