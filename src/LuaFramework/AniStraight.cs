/*
 * Moves a GameObject in its parent's local space in a straight line from start to end at a
 * constant rate. The two static Set methods add the component and fill in start, end and speed
 * before Unity's Start runs. AniTwoPointStraight turns the object once to face end and then moves
 * along that facing. AniTwoPointStraightOutRorate steps toward end with MoveTowards and leaves
 * rotation alone. Each frame while not paused, both move the object and then call OnEnd once end
 * is reached, judged on x unless start.x equals end.x.
 */
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 直线位移动画(入射角度不变)
    /// </summary>
    public class AniTwoPointStraight : AniBase
    {
        public Vector3 start;                   //运动起始位置
        public Vector3 end;                     //运动终止位置
        public float speed;                     //运动速率
        protected Vector3 speedV3;              //XYZ三个方向的速度
        public float acc;                       //加速度

        /// <summary>
        /// Only adds the component and sets its fields. Placement and velocity are worked out later
        /// in Start, so changes to start, end or speed made before the first frame still take
        /// effect.
        /// </summary>
        public static AniTwoPointStraight SetAni_TwoPointStraight(GameObject gameObject, Vector3 vt3, Vector3 targetVt3, float speed)
        {
            AniTwoPointStraight ani = gameObject.AddComponent<AniTwoPointStraight>();
            ani.start = vt3;
            ani.end = targetVt3;
            ani.speed = speed;
            return ani;
        }

        protected override void Start()
        {
            base.Start();
            transform.localPosition = start;
            // end is a local position, so it goes through the parent into world space for LookAt;
            // the object therefore needs a parent here.
            transform.LookAt(transform.parent.TransformPoint(end));
            // localRotation times forward gives the facing in the parent's space, the same space
            // as localPosition, so speedV3 (of length speed) can be added to localPosition
            // directly.
            speedV3 = (transform.localRotation * Vector3.forward) * speed;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected void Update()
        {
            if (paused) { return; }
            // Position is not clamped, so the object can pass end by up to one frame's step: at
            // speed 5 from x 0 to x 10 it arrives after about 2 seconds, at x 10 or slightly
            // beyond.
            transform.localPosition += speedV3 * Time.deltaTime;
            // Arrival is judged on x; when start.x equals end.x it is judged by having reached or
            // passed end along the direction of travel.
            if (start.x == end.x)
            {
                if (Vector3.Dot(end - transform.localPosition, speedV3) <= 0f)
                {
                    OnEnd();
                }
            }
            else if (start.x <= end.x)
            {
                if (transform.localPosition.x >= end.x)
                {
                    OnEnd();
                }
            }
            else
            {
                if (transform.localPosition.x <= end.x)
                {
                    OnEnd();
                }
            }
        }

        public override void Pause()
        {
            base.Pause();
        }

        public override void Unpause()
        {
            base.Unpause();
        }
    }

    /// <summary>
    /// 直飞并且朝向移动方向
    /// </summary>
    public class AniTwoPointStraightOutRorate : AniBase
    {
        public Vector3 start;                   //运动起始位置
        public Vector3 end;                     //运动终止位置
        public float speed;                     //运动速率

        protected Vector3 speedV;
        protected Vector3 speedV3;              //XYZ三个方向的速度

        public static AniTwoPointStraightOutRorate SetAni_TwoPointStraightOutRorate(GameObject gameObject, Vector3 vt3, Vector3 targetVt3, float speed)
        {
            AniTwoPointStraightOutRorate ani = gameObject.AddComponent<AniTwoPointStraightOutRorate>();
            ani.start = vt3;
            ani.end = targetVt3;
            ani.speed = speed;
            return ani;
        }

        protected override void Start()
        {
            base.Start();
            // Only the position is set here; no facing or velocity is computed. Update steps by
            // deltaTime times speed, for example 2 units per frame at speed 4 with 0.5 second
            // frames.
            transform.localPosition = start;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected void Update()
        {
            if (paused) { return; }
            // MoveTowards never overshoots end, so the x test below is met once end is reached;
            // with start.x equal to end.x the whole position is compared with end instead.
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, end, Time.deltaTime * speed);
            if (start.x == end.x)
            {
                // Exact equality does occur, because MoveTowards returns end itself once the
                // remaining distance fits within one step.
                if (transform.localPosition == end)
                {
                    OnEnd();
                }
            }
            else if (start.x <= end.x)
            {
                if (transform.localPosition.x >= end.x)
                {
                    OnEnd();
                }
            }
            else
            {
                if (transform.localPosition.x <= end.x)
                {
                    OnEnd();
                }
            }
        }

        public override void Pause()
        {
            base.Pause();
        }

        public override void Unpause()
        {
            base.Unpause();
        }
    }
}
