/*
 * Lazy singleton that schedules local notifications through an ILocalPush, which is always an
 * AndroidLocalPush here. InitNotificationMgr must be called first; before that Send only logs a
 * warning, and Cancle and ClearAll do nothing. Each Send overload reduces its time to an absolute
 * DateTime. The text is passed as both name and content, with the product name as title.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class LocalpushMgr
    {
        private static LocalpushMgr _instance;

        private ILocalPush m_notification;
        private string gameName;

        public static LocalpushMgr Instance
        {
            get
            {
                //如果还没有被实例化，实例化。
                if (_instance == null)
                {
                    _instance = new LocalpushMgr();
                }
                return _instance;
            }
        }

        public void InitNotificationMgr()
        {
            m_notification = CreateNotifiObj();
            // Cached product name, used as the title of every notification.
            gameName = Application.productName;
        }

        private ILocalPush CreateNotifiObj()
        {
            ILocalPush instance = new AndroidLocalPush();
            return instance;
        }

        public void Send(int id, string desc, int second)
        {
            // Fires once, second seconds from now.
            Send(id, desc, DateTime.Now.AddSeconds(second), false);
        }
        public void Send(int id, string desc, string setTime)
        {
            // setTime must be "H:m:s" with three integer parts and is taken as that time today, so
            // a time already passed, such as "08:00:00" sent at 09:00, is dropped by
            // AndroidLocalPush.Register.
            string[] time_num = setTime.Split(':');
            DateTime datetime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(time_num[0]), int.Parse(time_num[1]), int.Parse(time_num[2]));
            Send(id, desc, datetime, false);
        }

        /// <summary>  
        /// 发送推送通知.  
        /// </summary>  
        /// <param name="id">通知id(此id与推送消息相对应)</param>  
        /// <param name="desc">推送内容</param>  
        /// <param name="showTime">推送时间(以发送推送的时间为准)</param>  
        /// <param name="repeat">重复(如果为true,则每天在showTime时弹出通知)</param>  
        public void Send(int id, string desc, DateTime showTime, bool repeat)
        {
            if (string.IsNullOrEmpty(desc))
            {
                Debug.LogWarning("推送内容为空");
                return;
            }
            if (m_notification == null)
            {
                Debug.LogWarning("推送器未创建");
                return;
            }
            m_notification.Register(id, desc, gameName, desc, showTime, repeat);
        }

        /// <summary>  
        /// 关闭绑定推送通知.  
        /// </summary>  
        /// <param name="id">Identifier.</param>  
        public void Cancle(int id)
        {
            if (m_notification != null)
            {
                m_notification.Unregister(id);
            }
        }

        public void ClearAll()
        {
            if (m_notification != null)
            {
                m_notification.ClearAll();
            }
        }
    }
}
