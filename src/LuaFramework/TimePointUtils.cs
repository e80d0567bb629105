/*
 * Runs registered callbacks at calendar times, matching the server clock field by field. Each
 * registration holds optional sets of months, days, hours, minutes and seconds, and a null set
 * matches any value. While at least one registration exists, Unity's InvokeRepeating calls
 * OnSecondUpdate once a second, starting at once. OnSecondUpdate reads
 * DateTimeUtils.serverDataTimeSvr and fires every registration whose sets all contain the current
 * fields. Adding the first registration starts the timer, and removing the last one cancels it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LuaFramework
{
/// <summary>
/// 时间点回调工具类
/// </summary>
public class TimePointUtils : MonoSingle<TimePointUtils>
{
    /// <summary>
    /// 表示一个时间点回调结构体
    /// </summary>
    private class TimePoint
    {
        public OnTimePoint callBack;
        public List<int> month;
        public List<int> day;
        public List<int> hour;
        public List<int> minute;
        public List<int> second;

        /// <summary>
        /// Array form: a null or empty array leaves the field null so it matches anything;
        /// non-empty arrays are copied into new lists.
        /// </summary>
        public TimePoint(OnTimePoint callBack, int[] month, int [] day, int[] hour, int[] minute, int[] second)
        {
            this.callBack = callBack;
            if (month !=null && month.Length > 0) 
            {
                this.month = new List<int>(month);
            }
            if (day != null && day.Length > 0)
            {
                this.day = new List<int>(day);
            }
            if (hour != null && hour.Length > 0)
            {
                this.hour = new List<int>(hour);
            }
            if (minute != null && minute.Length > 0)
            {
                this.minute = new List<int>(minute);
            }
            if (second != null && second.Length > 0)
            {
                this.second = new List<int>(second);
            }
        }

        /// <summary>
        /// List form keeps the caller's lists without copying, so later changes to them alter what
        /// matches. An empty list here is not null and so matches nothing.
        /// </summary>
        public TimePoint(OnTimePoint callBack, List<int> month, List<int> day, List<int> hour, List<int> minute, List<int> second)
        {
            this.callBack = callBack;
            this.month = month;
            this.day = day;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
        }
    }


    /// <summary>
    /// 到达时间点时的回调函数
    /// </summary>
    public delegate void OnTimePoint();

    List<TimePoint> timePoints = new List<TimePoint>();


    DateTime now;

    /// <summary>
    /// 在每个整点时回调
    /// </summary>
    /// <param name="callBack"></param>
    public void AddCallBackOnHour(OnTimePoint callBack)
    {
        // Minute 0 and second 0 with every other field open, so it fires once at the top of each
        // hour.
        AddCallBackOnTimePoint(callBack, null, null, null, new int[] { 0 }, new int[] { 0 });
    }

    /// <summary>
    /// 在每个半点时回调
    /// </summary>
    /// <param name="callBack"></param>
    public void AddCallBackOnHalfHour(OnTimePoint callBack)
    {
        // Minutes 0 and 30 at second 0, so it fires at hh:00:00 and hh:30:00.
        AddCallBackOnTimePoint(callBack, null, null, null,  new int[] { 0,30 }, new int[] { 0 });
    }

    /// <summary>
    /// 在指定的时间点时回调
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="month"></param>
    /// <param name="day"></param>
    /// <param name="hour"></param>
    /// <param name="minute"></param>
    /// <param name="second"></param>
    public void AddCallBackOnTimePoint(OnTimePoint callBack,int[] month, int[] day, int[] hour, int[] minute, int[] second)
    {
        timePoints.Add(new TimePoint(callBack, month, day, hour, minute, second));
        // The timer starts only when the list goes from empty to one entry, so later additions do
        // not stack extra timers.
        if (timePoints.Count == 1)
        {
            InvokeRepeating("OnSecondUpdate", 0, 1f);
        }
    }

    /// <summary>
    /// 在指定的时间点时回调
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="month"></param>
    /// <param name="day"></param>
    /// <param name="hour"></param>
    /// <param name="minute"></param>
    /// <param name="second"></param>
    public void AddCallBackOnTimePoint(OnTimePoint callBack, List<int> month, List<int> day, List<int> hour, List<int> minute, List<int> second)
    {
        timePoints.Add(new TimePoint(callBack, month, day, hour, minute, second));
        if (timePoints.Count == 1)
        {
            InvokeRepeating("OnSecondUpdate", 0, 1f);
        }
    }

    /// <summary>
    /// 移除回调
    /// </summary>
    /// <param name="callBack"></param>
    public void RemoveCallBack(OnTimePoint callBack)
    {
        RemoveCallBackOnTimePoint(callBack);
    }

    /// <summary>
    /// 移除某个时间点回调
    /// </summary>
    /// <param name="callBack"></param>
    public void RemoveCallBackOnTimePoint(OnTimePoint callBack)
    {
        TimePoint tp;
        // Walks backward so RemoveAt does not shift entries still to be checked. Every entry with
        // an equal delegate is removed, duplicates included.
        for (int i = timePoints.Count - 1; i >= 0; --i)
        {
            tp = timePoints[i];
            if (tp.callBack == callBack)
            {
                timePoints.RemoveAt(i);
            }
        }
        if (timePoints.Count == 0)
        {
            CancelInvoke("OnSecondUpdate");
        }
    }


    private void OnSecondUpdate()
    {
        if (timePoints.Count == 0) { return; }
        // The clock is read once per tick, so every entry is matched against the same second.
        now = DateTimeUtils.serverDataTimeSvr;

        // A callback may add or remove time points while this loop runs; the loop goes on from the
        // entry that followed the one called.
        for (int i = 0; i < timePoints.Count; ++i)
        {
            //月
            if (timePoints[i].month != null)
            {
                if (!timePoints[i].month.Contains(now.Month))
                {
                    continue;
                }
            }
            //日
            if (timePoints[i].day != null)
            {
                if (!timePoints[i].day.Contains(now.Day))
                {
                    continue;
                }
            }
            //时
            if (timePoints[i].hour != null)
            {
                if (!timePoints[i].hour.Contains(now.Hour))
                {
                    continue;
                }
            }
            //分
            if (timePoints[i].minute != null)
            {
                if (!timePoints[i].minute.Contains(now.Minute))
                {
                    continue;
                }
            }
            //秒
            if (timePoints[i].second != null)
            {
                if (!timePoints[i].second.Contains(now.Second))
                {
                    continue;
                }
            }
            // Keeps the next entry before calling out. If that entry survives the callback, i is
            // set so the loop's ++i lands on it wherever it has moved; if it was removed, i simply
            // advances.
            TimePoint next = i + 1 < timePoints.Count ? timePoints[i + 1] : null;
            timePoints[i].callBack();
            if (next != null && timePoints.IndexOf(next) >= 0)
            {
                i = timePoints.IndexOf(next) - 1;
            }
        }
    }
}
}
