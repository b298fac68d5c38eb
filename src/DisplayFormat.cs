/*
 * Turns nullable byte counts, durations and dates into short Japanese display strings; null inputs
 * give an empty string, except in RecordDate, which returns null.
 */
using System;

namespace TelneZo
{
    class DisplayFormat
    {
        public static string Size(long? inSizeByte)
        {
            if (inSizeByte == null)
            {
                return "";
            }

            long sizeByte = inSizeByte.Value;

            if (sizeByte < 0) { sizeByte = 0; }

            // Units are powers of 1024 and anything under 1 MB is shown as whole KB, so 512 bytes
            // rounds to 0 and shows "0KB", while 1,572,864 bytes gives 1.5 and shows "1.5MB".
            if (sizeByte >= Math.Pow(2, 40))
            {
                return Math.Round(sizeByte / Math.Pow(2, 40), 2).ToString("0.00") + "TB";
            }
            else if (sizeByte >= Math.Pow(2, 30))
            {
                return Math.Round(sizeByte / Math.Pow(2, 30), 2).ToString("0.00") + "GB";
            }
            else if (sizeByte >= Math.Pow(2, 20))
            {
                return Math.Round(sizeByte / Math.Pow(2, 20), 1).ToString("0.0") + "MB";
            }
            else
            {
                return Math.Round(sizeByte / Math.Pow(2, 10)).ToString() + "KB";
            }
        }

        public static string RecordableTime(int totalSeconds)
        {
            // Seconds beyond a day land in Days, so hours are rebuilt as Days*24+Hours; 90,000
            // seconds gives 25 hours.
            TimeSpan recordTimes = new TimeSpan(0, 0, totalSeconds);

            int hh = recordTimes.Days * 24 + recordTimes.Hours;
            int mm = recordTimes.Minutes;
            int ss = recordTimes.Seconds;

            string displayText = "";

            // Under five minutes only whole minutes are shown and seconds are dropped: 190 seconds
            // gives "約3分", and anything under 60 seconds gives "1分未満".
            if (hh == 0 && mm < 5)
            {
                if (mm <= 0)
                {
                    return "1分未満";
                }
                return $"約{mm}分";
            }

            if (hh > 0) { displayText += $"{hh}時間"; }
            if (mm > 0) { displayText += $"{mm}分"; }
            if (ss > 0) { displayText += $"{ss}秒"; }

            return displayText;
        }
        public static string RecordDate(DateTime? dt)
        {
            if (dt != null)
            {
                // The day-of-week name comes from the current culture.
                return dt.Value.ToString("yyyy/MM/dd（ddd） HH:mm:ss");
            }

            return null;
        }

        public static string RecordTime(TimeSpan? inRt)
        {
            if (inRt == null)
            {
                return "";
            }

            TimeSpan recordTimes = inRt.Value;

            int hh = recordTimes.Days * 24 + recordTimes.Hours;
            int mm = recordTimes.Minutes;
            int ss = recordTimes.Seconds;

            string displayText = "";

            // Zero parts are left out, so 3,725 seconds gives "1時間2分5秒" and a zero span gives an
            // empty string.
            if (hh > 0) { displayText += $"{hh}時間"; }
            if (mm > 0) { displayText += $"{mm}分"; }
            if (ss > 0) { displayText += $"{ss}秒"; }

            return displayText;
        }
    }
}
