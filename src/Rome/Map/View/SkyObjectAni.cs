/*
 * Moves the parent transform in straight legs between random points of a box, and plays the
 * parent's Animation only while running is set and this renderer is visible. Start places the
 * parent at a random point, starts idle at a random phase and plans the first leg. Update advances
 * the leg only while visible and plans a new one once the leg's time has passed. SetRunning,
 * OnBecameVisible and OnBecameInvisible all go through UpdateAni.
 */
using UnityEngine;

namespace Rome.Map.View
{
    public class SkyObjectAni : MonoBehaviour
    {

        /// <summary>
        /// 空间高度范围
        /// </summary>
        public float spaceYMin, spaceYMax;
        /// <summary>
        /// 移动速度
        /// </summary>
        public float speed;

        public bool turn;

        /// <summary>
        /// 移动x轴速度
        /// </summary>
        private float speedX;
        /// <summary>
        /// 移动y轴速度
        /// </summary>
        private float speedY;
        /// <summary>
        /// 移动z轴速度
        /// </summary>
        private float speedZ;
        /// <summary>
        /// 移动时间
        /// </summary>
        private float time = 0;
        /// <summary>
        /// 动画时间
        /// </summary>
        private float moveTime = 0;
        /// <summary>
        /// 动画
        /// </summary>
        private Animation ani;
        /// <summary>
        /// 父节点物体
        /// </summary>
        private Transform moveTrans;
        /// <summary>
        /// These are static, so every instance shares them. The box spans 0 to mapW on x and 0 to
        /// mapH on z in the parent's local space.
        /// </summary>
        internal static float mapW = 5;
        internal static float mapH = 5;
        /// <summary>
        /// 物体是否在镜头里
        /// </summary>
        private bool inCamera = false;
        private bool running;
        public void SetRunning(bool v)
        {
            running = v;
            UpdateAni();
        }

        private void UpdateAni()
        {
            if (ani == null) return;
            if (running && inCamera)
            {
                ani.Play();
            }
            else
            {
                ani.Stop();
            }
        }

        void Start()
        {
            moveTrans = transform.parent;
            ani = moveTrans.GetComponent<Animation>();
            if (ani != null)
            {
                ani.Stop();
                // Queueing idle at a random normalized time keeps several objects from animating
                // in step.
                AnimationState state = ani.PlayQueued("idle");
                state.normalizedTime = Random.value;
            }
            moveTrans.localPosition = RandomPointInSpace();
            RandomMove();
        }

        void OnBecameVisible()
        {
            inCamera = true;
            UpdateAni();
        }

        void OnBecameInvisible()
        {
            inCamera = false;
            UpdateAni();
        }

        void Update()
        {
            if (inCamera)
            {
                moveTrans.localPosition += new Vector3(speedX * Time.deltaTime, speedY * Time.deltaTime, speedZ * Time.deltaTime);
                moveTime += Time.deltaTime;
                if (moveTime > time)
                {
                    RandomMove();
                }
            }
        }

        private Vector3 RandomPointInSpace()
        {
            return new Vector3(Random.value * mapW, Random.Range(spaceYMin, spaceYMax), Random.value * mapH);
        }

        private void RandomMove()
        {
            Vector3 from = moveTrans.localPosition;
            Vector3 to = RandomPointInSpace();
            // Leg time is distance over speed, and each axis speed is its displacement over that
            // time. For example, a 10-unit leg at speed 2 lasts 5 seconds.
            time = Vector3.Distance(from, to) / speed;
            speedX = (to.x - from.x) / time;
            speedY = (to.y - from.y) / time;
            speedZ = (to.z - from.z) / time;
            moveTime = 0;
            if (turn)
            {
                // to is a local position of moveTrans, so it is converted to world space through
                // moveTrans's parent before LookAt.
                moveTrans.LookAt(moveTrans.parent != null ? moveTrans.parent.TransformPoint(to) : to);
            }
        }
    }
}
