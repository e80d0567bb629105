/*
 * Makes an animated object wander inside a rectangle. On start, the parent transform is placed at
 * a random point, and the object then alternates between idle phases and straight-line walks, each
 * lasting a computed time. Movement and phase timing advance only while the renderer is visible;
 * the animation is stopped when it goes off screen. The component sits on a child, while the
 * parent carries the Animation and is the transform that moves and turns.
 */
using UnityEngine;

namespace Rome.Map.View
{
    public class CenterObjectAni : MonoBehaviour
    {
        const string ACTION_MOVE = "walk";
        internal const string ACTION_IDLE_0 = "idle";
        private const string ACTION_IDLE_1 = "special";

        /// <summary>
        /// 游动区域的边界
        /// </summary>
        public Rect space;
        /// <summary>
        /// Units per second; 0 means only idle phases, and idleTime 0 means only walks.
        /// </summary>
        public float speed;
        public float idleTime;

        /// <summary>
        /// Duration of the current phase; timePassed counts up to it.
        /// </summary>
        private float time;
        private float speedX;
        private float speedZ;
        private bool moving;
        private float timePassed;

        private Animation ani;
        private Transform moveTrans;

        private bool inCamera;

        public void SetRunning(bool v)
        {
            // Toggling the parent also deactivates this child along with it.
            moveTrans.gameObject.SetActive(v);
        }

        void Start()
        {
            moveTrans = base.transform.parent;
            // RandomMove and RandomIdle use ani without a null check, so the parent needs an
            // Animation.
            ani = moveTrans.GetComponent<Animation>();

            Vector2 p = RandomPointInSpace();
            // space.y and yMax map to local z; the parent's height is kept.
            moveTrans.localPosition = new Vector3(p.x, moveTrans.localPosition.y, p.y);

            RandomNext();
        }

        void OnBecameVisible()
        {
            if (ani != null)
            {
                ani.Play();
            }
            inCamera = true;
        }


        void OnBecameInvisible()
        {
            if (ani != null)
            {
                ani.Stop();
            }
            inCamera = false;
        }

        void Update()
        {
            // Off screen nothing advances, so a phase resumes where it paused.
            if (inCamera)
            {
                if (moving)
                {
                    moveTrans.localPosition += new Vector3(speedX * Time.deltaTime, 0, speedZ * Time.deltaTime);
                }
                timePassed += Time.deltaTime;
                if (timePassed > time)
                {
                    RandomNext();
                }
            }
        }

        void RandomNext()
        {

            // If both speed and idleTime are 0, each idle lasts 0 seconds, so a new idle is chosen
            // on every visible frame.
            if (speed == 0f)
            {
                RandomIdle();
            }
            else if (idleTime == 0)
            {
                RandomMove();
            }
            else if (Random.value < 0.5f)
            {
                RandomIdle();
            }
            else
            {
                RandomMove();
            }
        }

        Vector2 RandomPointInSpace()
        {
            return new Vector2(Random.Range(space.x, space.xMax), Random.Range(space.y, space.yMax));
        }

        void RandomMove()
        {
            moving = true;
            Vector2 start = new Vector2(moveTrans.localPosition.x, moveTrans.localPosition.z);
            Vector2 end = RandomPointInSpace();
            // Start (0,0), end (3,4), speed 2: distance 5, time 2.5, speedX 1.2, speedZ 1.6.
            time = Vector2.Distance(start, end) / speed;
            timePassed = 0;
            speedX = (end.x - moveTrans.localPosition.x) / time;
            speedZ = (end.y - moveTrans.localPosition.z) / time;
            Vector3 lookTarget = new Vector3(end.x, moveTrans.localPosition.y, end.y);
            // LookAt takes a world point, so the local target goes through the parent's transform
            // when there is one.
            moveTrans.LookAt(moveTrans.parent != null ? moveTrans.parent.TransformPoint(lookTarget) : lookTarget);
            ani.CrossFade(ACTION_MOVE);
        }

        void RandomIdle()
        {
            moving = false;
            // The idle lasts 80 to 120 percent of idleTime, e.g. 4 to 6 seconds for idleTime 5;
            // each of the two idle clips is picked with equal chance.
            time = Random.Range(0.8f, 1.2f) * idleTime;
            timePassed = 0;
            speedX = 0;
            speedZ = 0;
            ani.CrossFade(Random.value > 0.5f ? ACTION_IDLE_0 : ACTION_IDLE_1);
        }
    }
}
