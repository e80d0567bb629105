/*
 * Time helpers that keep a server clock and convert between Unix timestamps, DateTime values and
 * display strings. Assigning serverTime stores its offset from the device's UTC clock; the server
 * properties read the device clock plus that offset, so server time keeps advancing between syncs.
 * Server wall-clock values assume a fixed UTC+8 zone, while client values use the device's local
 * zone. StringToDateTime logs an unparsable string and returns the current local time instead of
 * throwing.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace LuaFramework
{
    public class DateTimeUtils
    {
        /// <summary>
        /// Unix epoch in UTC; serverTime counts seconds from it.
        /// </summary>
        public static DateTime utcDT0 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Hour offset of the server zone from UTC, used by serverDataTimeSvr.
        /// </summary>
        private const int serverTimeZone = 8;

        /// <summary>
        /// Seconds to add to the local UTC clock to get server time. It stays 0, the device clock,
        /// until serverTime is assigned.
        /// </summary>
        private static double serverTimeLocalTimeDValue = 0;
        public static double serverTime
        {
            get
            {
                return (DateTime.UtcNow - DateTimeUtils.utcDT0).TotalSeconds + serverTimeLocalTimeDValue;
            }
            set
            {
                // If the device clock reads 1000 s past the epoch and the server reports 1030, the
                // offset becomes 30, and later reads return the device seconds plus 30.
                serverTimeLocalTimeDValue = value - (DateTime.UtcNow - DateTimeUtils.utcDT0).TotalSeconds;
                Debugger.LogWarning(string.Format("serverTimeLocalTimeDValue = {0}", serverTimeLocalTimeDValue));
            }
        }

        public static DateTime serverDateTimeUtc
        {
            get
            {
                // The cast to long drops the fractional second.
                return UnixTimestampToDateTime(DateTimeKind.Utc, (long)serverTime);
            }
        }

        public static DateTime serverDataTimeClient
        {
            get
            {
                return serverDateTimeUtc.ToLocalTime();
            }
        }

        public static DateTime serverDataTimeSvr
        {
            get
            {
                // Adds 8 hours to the UTC value; the result keeps Utc kind even though it shows
                // server wall-clock time.
                return serverDateTimeUtc.AddSeconds(serverTimeZone * 60 * 60);
            }
        }
        public static double localTime
        {
            get
            {
                return DateTimeToUnixTimestamp(DateTime.Now);
            }
        }

        public static DateTime TimestampToLocalDateTime(double second)
        {
            return DateTimeUtils.UnixTimestampToDateTime(DateTimeKind.Utc, second).ToLocalTime();
        }

        public static double DateTimeToUnixTimestamp(DateTime dateTime)
        {
            // The epoch takes the input's Kind, and subtraction compares ticks only, so a Local
            // value such as DateTime.Now gives seconds since local 1970-01-01 00:00, which differs
            // from a UTC-based count by the zone offset.
            DateTime dateTime2 = new DateTime(1970, 1, 1, 0, 0, 0, dateTime.Kind);
            return (dateTime - dateTime2).TotalSeconds;
        }

        public static DateTime UnixTimestampToDateTime(DateTimeKind dateTimeKind, double timestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, dateTimeKind).AddSeconds(timestamp);
        }

        public static double SvrStringToTimestamp(string dateString, string format = "yyyy-MM-dd HH:mm:ss")
        {
            // Treats the string as UTC+8 wall-clock time, so "1970-01-01 08:00:00" parses to 28800
            // and returns 0.
            return StringToTimestamp(dateString, format) - 8 * 60 * 60;
        }

        public static double StringToTimestamp(string dateString, string format = "yyyy-MM-dd HH:mm:ss")
        {
            return DateTimeUtils.DateTimeToUnixTimestamp(DateTimeUtils.StringToDateTime(dateString, format));
        }

        public static DateTime StringToDateTime(string dateString, string format = "yyyy-MM-dd HH:mm:ss")
        {
            DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
            // TryParse is not an exact-format parse; the format only goes into the short date
            // pattern of the format info.
            dateTimeFormatInfo.ShortDatePattern = format;
            DateTime result;
            if (DateTime.TryParse(dateString, dateTimeFormatInfo, DateTimeStyles.None, out result))
            {
                return result;
            }
            Debug.LogErrorFormat("时间字符串格式不对！str={0} format={1}", new object[]
            {
                dateString,
                format
            });
            return DateTime.Now;
        }

        public static string TimestampToString(double second, string format = "yyyy-MM-dd HH:mm:ss")
        {
            // Reads the seconds as a UTC Unix timestamp and formats them in the device's local
            // zone.
            return DateTimeUtils.TimestampToLocalDateTime(second).ToString(format);
        }

        public static string TransTimeSecondIntToString(int second)
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // For example, 3725 gives 01:02:05, and hours are not capped at 24, so 90000 gives
                // 25:00:00.
                int hours = second / 3600;
                int minutes = second % 3600 / 60;
                int seconds = second % 60;
                if (hours < 10)
                {
                    stringBuilder.Append("0");
                    stringBuilder.Append(hours.ToString());
                }
                else
                {
                    stringBuilder.Append(hours.ToString());
                }
                stringBuilder.Append(":");
                if (minutes < 10)
                {
                    stringBuilder.Append("0");
                    stringBuilder.Append(minutes.ToString());
                }
                else
                {
                    stringBuilder.Append(minutes.ToString());
                }
                stringBuilder.Append(":");
                if (seconds < 10)
                {
                    stringBuilder.Append("0");
                    stringBuilder.Append(seconds.ToString());
                }
                else
                {
                    stringBuilder.Append(seconds.ToString());
                }
            }
            catch (Exception ex)
            {
                Debug.LogWarning(string.Format("Catch={0}", ex.Message));
            }
            return stringBuilder.ToString();
        }

        public static string TransTimeSecondIntToString(long second)
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // Same layout as the int overload, for durations beyond the int range.
                long hours = second / 3600L;
                long minutes = second % 3600L / 60L;
                long seconds = second % 60L;
                if (hours < 10L)
                {
                    stringBuilder.Append("0");
                    stringBuilder.Append(hours.ToString());
                }
                else
                {
                    stringBuilder.Append(hours.ToString());
                }
                stringBuilder.Append(":");
                if (minutes < 10L)
                {
                    stringBuilder.Append("0");
                    stringBuilder.Append(minutes.ToString());
                }
                else
                {
                    stringBuilder.Append(minutes.ToString());
                }
                stringBuilder.Append(":");
                if (seconds < 10L)
                {
                    stringBuilder.Append("0");
                    stringBuilder.Append(seconds.ToString());
                }
                else
                {
                    stringBuilder.Append(seconds.ToString());
                }
            }
            catch (Exception ex)
            {
                Debug.LogWarning(string.Format("Catch={0}", ex.Message));
            }
            return stringBuilder.ToString();
        }

        public static int ConvertTimeToSecond(string time)
        {
            // Expects at least three colon-separated parts; fewer throw IndexOutOfRangeException,
            // and a non-numeric part counts as 0, so "01:02:05" gives 3725.
            string[] array = time.Split(new char[] { ':' });
            int value = 0;
            int value2 = 0;
            int value3 = 0;
            int.TryParse(array[0], out value);
            int.TryParse(array[1], out value2);
            int.TryParse(array[2], out value3);
            value *= 3600;
            value2 *= 60;
            return value + value2 + value3;
        }
    }
}
