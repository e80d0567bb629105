/*
 * Flies a GameObject along a parabola in its parent's local space from ptStart to ptTarget.
 * Horizontal speed stays constant, and a constant vertical acceleration is solved so the arc ends
 * at ptTarget's height. SetAni_TwoPointParabola adds and configures the component. Start places
 * the object, sets the launch pitch and calls Reset, which derives distance, then flight time and
 * velocities, then acceleration. Update waits offsetTime of unpaused time, integrates the motion,
 * optionally turns the object to follow its velocity, and on arrival runs aniComplete and OnEnd.
 */
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 抛物线运动
    /// </summary>
    public class AniTwoPointParabola : AniBase
    {
        public Delegates.Notifier aniComplete;            //运动结束后，执行的委托

        public Vector3 ptTarget;                          //飞行的目标点
        
        public Vector3 ptStart;
        
        public float angleStart;                          // 抛的角度

        public float speedX;                              // 水平方向移动速度
        
        private Vector3 speed = new Vector3();            // 速度
        
        private Vector3 distance;                         // 距离
        
        private float time;                               // 时间
        
        /// <summary>
        /// Working copy of the position that Update integrates and writes to the transform each
        /// frame, so other changes to transform.localPosition after Start are overwritten.
        /// </summary>
        private Vector3 localPosition = new Vector3();    // 相对本体的位置
        
        private float acc;                                // 加速度

        public bool IsRotate;                             // 是否旋转

        public float offsetTime;                          // 偏移时间后重新飞行

        protected float eulerAngles;

        protected float totalDpTime;

        protected float horAngle;

        public static AniTwoPointParabola SetAni_TwoPointParabola(GameObject gameObject, Vector3 vt3, Vector3 targetVt3, float speed, float angleStart, float offsetTime)
        {
            AniTwoPointParabola ani = gameObject.AddComponent<AniTwoPointParabola>();
            ani.ptStart = vt3;
            ani.ptTarget = targetVt3;
            ani.speedX = speed;
            ani.angleStart = angleStart;
            ani.offsetTime = offsetTime;
            ani.IsRotate = true;
            return ani;
        }

        protected override void Start()
        {
            base.Start();
            totalDpTime = 0;
            // speedX is used as a magnitude; the direction on x comes from the sign of the x
            // distance in UpdateSpeedAndTime.
            speedX = Mathf.Abs(speedX);
            transform.localPosition = ptStart;
            // Yaw in degrees from the horizontal offset; Atan2(x, z) measures from +z toward +x,
            // so a target straight along +x gives 90.
            horAngle = Mathf.Atan2((ptTarget - ptStart).x,(ptTarget - ptStart).z) * Mathf.Rad2Deg;
            if (IsRotate)
            {
                // The launch angle becomes a negative x rotation, which pitches the nose upward
                // for a positive angleStart.
                transform.localEulerAngles = new Vector3(-angleStart, transform.localEulerAngles.y, transform.localEulerAngles.z);
            }
            else
            {
                eulerAngles = -angleStart;
            }
            localPosition = transform.localPosition;
            Reset();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected void Update()
        {
            if (paused)
            {
                return;
            }
            totalDpTime += Time.deltaTime;
            // The delay counts only unpaused frames, since totalDpTime grows only after the paused
            // check.
            if (totalDpTime < offsetTime)
            {
                return;
            }
            speed.y += acc * Time.deltaTime;
            if (IsRotate)
            {
                transform.localEulerAngles = new Vector3(-Mathf.Atan2(speed.y, speedX) * Mathf.Rad2Deg, horAngle, transform.localEulerAngles.z);
            }
            else
            {
                eulerAngles = -Mathf.Atan2(speed.y, speedX) * Mathf.Rad2Deg;
            }
            localPosition.x += speed.x * Time.deltaTime;
            // speed.y was already raised by acc times deltaTime, so subtracting half of acc times
            // deltaTime squared gives the old speed times deltaTime plus half acc deltaTime
            // squared, the exact step under constant acceleration.
            localPosition.y += (speed.y * Time.deltaTime - 0.5f * acc * Time.deltaTime * Time.deltaTime);
            localPosition.z += speed.z * Time.deltaTime;
            transform.localPosition = localPosition;

            // Arrival is tested on x, or on z when ptTarget.x equals ptStart.x; aniComplete runs
            // before OnEnd.
            if (ptTarget.x == ptStart.x)
            {
                // True once z has reached or passed ptTarget.z in the direction of travel.
                if ((transform.localPosition.z - ptTarget.z) * speed.z >= 0)
                {
                    if (aniComplete != null) { aniComplete(); }
                    OnEnd();
                }
            }
            else if (ptTarget.x > ptStart.x)
            {
                if (transform.localPosition.x > ptTarget.x)
                {
                    if (aniComplete != null) { aniComplete(); }
                    OnEnd();
                }
            }
            else
            {
                if (transform.localPosition.x < ptTarget.x)
                {
                    if (aniComplete != null) { aniComplete(); }
                    OnEnd();
                }
            }
        }

        private void Reset()
        {
            UpdateDistance();
            // Order matters: speed and time need distance, and acc needs both time and speed.y.
            UpdateSpeedAndTime();
            UpdateAccelerate();
        }

        private void UpdateDistance()
        {
            distance.x = ptTarget.x - transform.localPosition.x;
            distance.y = ptTarget.y - transform.localPosition.y;
            distance.z = ptTarget.z - transform.localPosition.z;
        }

        private void UpdateSpeedAndTime()
        {
            // Flight time is the x distance over the horizontal speed; 10 units at speed 5 gives 2
            // seconds. A zero x distance falls back to the z distance so time stays above zero.
            time = Mathf.Abs(distance.x) / speedX;
            if (time == 0)
            {
                time = Mathf.Abs(distance.z) / speedX;
            }

            speed.x = distance.x > 0 ? speedX : distance.x < 0 ? -speedX : 0;
            if (IsRotate)
            {
                // With angleStart 45 and speedX 5 this gives an upward speed of 5. Unity reports
                // the x angle within 0 to 360, which leaves the tangent unchanged.
                speed.y = -speedX * Mathf.Tan(transform.localEulerAngles.x * Mathf.Deg2Rad);
            }
            else
            {
                speed.y = -speedX * Mathf.Tan(eulerAngles * Mathf.Deg2Rad);
            }
            // The z speed is set so that z covers its distance in the same flight time as x.
            speed.z= distance.z/time;
        }

        private void UpdateAccelerate()
        {
            // Solves distance.y = |speed.y|·time + ½·acc·time². With time 2, speed.y 5 and
            // distance.y 0, acc is 2·(0 − 10)/4 = −5, which brings the height back to the start
            // level on landing.
            acc = 2 * (distance.y - Mathf.Abs(speed.y) * time) / Mathf.Pow(time, 2f);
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
