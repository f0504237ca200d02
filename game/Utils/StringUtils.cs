/*
 * Static string helpers for game text: replacing numbers and clock times inside strings,
 * formatting money, elapsed times and durations, writing small integers in Chinese numerals,
 * padding and colouring labels, and copying folder trees on disk. Most are extension methods on
 * string, int or long and stand alone. The params ReplaceNum calls the indexed one once per value,
 * and PercentStr builds on ToColorText. GetMoneyStr depends on the Wan and Yi constants declared
 * further down.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using UnityEngine;
using System;
using System.IO;

namespace Utils
{
    internal static class StringUtils
    {
        /// <summary>
        /// Finds every number (optional minus sign, digits, optional dot and decimals) and replaces
        /// just the one whose position is the index-th match, e.g. index 1 in "Lv 3 cost -12.5"
        /// replaces "-12.5"; an index past the last match makes mc[index] throw.
        /// </summary>
        public static string ReplaceNum(string str, int index, string value)
        {
            Regex reg = new Regex(@"[-]?[0-9]+[.]?[0-9]*");
            MatchCollection mc = reg.Matches(str);
            return reg.Replace(str, value, 1, mc[index].Index);
        }

        /// <summary>
        /// With commas, a comma is inserted every three digits from the right; otherwise large
        /// values are shortened with integer division, so 2,345,678 becomes "234万".
        /// </summary>
        public static string GetMoneyStr(this long Money, bool IsShowComma = false)
        {
            if (IsShowComma)
            {
                StringBuilder sb = new StringBuilder(Money.ToString());
                int CommaCount = (sb.Length - 1) / 3;
                for (int i = 0; i < CommaCount; i++)
                {
                    // Each earlier insert lengthens sb, which the "- i" term offsets: for
                    // "1234567", i=0 inserts at 4, giving "1234,567", and i=1 inserts at 8-6-1=1,
                    // giving "1,234,567".
                    sb.Insert(sb.Length - (i + 1) * 3 - i, ',');
                }
                return sb.ToString();
            }
            else
            {
                // Values under 1,000,000 are shown in full, values under 100,000,000 in units of
                // ten thousand, and larger ones in units of a hundred million.
                if (Money < NeedShowWan)
                    return Money.ToString();
                else if (Money < NeedShowYi)
                    return string.Format("{0}万", Money / WanNum);
                else
                    return string.Format("{0}亿", Money / YiNum);
            }
        }

        /// <summary>
        /// Replaces every h:m:s match, or with withHour false every m:s match, with the same time
        /// text; the digit groups are one or two digits long.
        /// </summary>
        public static string ReplaceTimeStr(string str, string time, bool withHour = true)
        {
            Regex reg;
            if (withHour)
                reg = new Regex(@"[0-9]{1,2}[:][0-9]{1,2}[:][0-9]{1,2}");
            else
                reg = new Regex(@"[0-9]{1,2}[:][0-9]{1,2}");
            return reg.Replace(str, time);
        }

        /// <summary>
        /// Each pass rescans the updated string, so values fill numbers in order: "1 and 2" with
        /// (5, 7) gives "5 and 2", then "5 and 7".
        /// </summary>
        public static string ReplaceNum(this string str, params object[] values)
        {
            if (string.IsNullOrEmpty(str))
            {
                return "ERR:字符串为空";
            }

            for (int i = 0; i < values.Length; ++i)
            {
                str = ReplaceNum(str, i, values[i].ToString());
            }

            return str;
        }

        /// <summary>
        /// 将格式如"1,2,6|3,4,6|5,2,6"转换为Vector3[]
        /// </summary>
        /// <returns>The array.</returns>
        /// <param name="str">String.</param>
        public static Vector3[] ToVector3Array(this string str)
        {
            // Parses segments split on '|', such as "1,2,6|3,4,6", into one vector each, giving
            // two vectors here.
            if (str == string.Empty)
                return null;

            string[] pos = str.Split('|');
            if (pos.Length <= 0)
                return null;

            Vector3[] vector3s = new Vector3[pos.Length];
            for (int i = 0; i < pos.Length; i++)
            {
                vector3s[i] = PelvaVio.VectorUtil.StringToVector3(pos[i]);
            }
            return vector3s;
        }

        /// <summary>
        /// timePast is in milliseconds (10000 ticks each). A day or more shows the calendar date
        /// that far back; under that, whole hours, else minutes and seconds, e.g. 90000 gives
        /// "01:30 秒前".
        /// </summary>
        public static string DateStringFromNow(long timePast)
        {
            TimeSpan timeSpan = new TimeSpan(timePast * 10000);
            if (timeSpan.TotalDays >= 1)
            {
                DateTime dateTime = new DateTime(DateTime.Now.Ticks - timePast * 10000);
                return dateTime.Year + "-" + dateTime.Month + "-" + dateTime.Day;
            }
            else
            {
                if (timeSpan.Hours > 0)
                    return string.Format("{0:00} 小时前", timeSpan.Hours);
                else
                    return string.Format("{0:00}:{1:00} 秒前", timeSpan.Minutes, timeSpan.Seconds);
            }
        }

        /// <summary>
        /// Same millisecond input, but days are floored, e.g. 180000000 ms (50 hours) gives "2 天前",
        /// and anything under one minute gives "刚刚".
        /// </summary>
        public static string DateStringFromNowArena(long timePast)
        {
            TimeSpan timeSpan = new TimeSpan(timePast * 10000);
            if (timeSpan.TotalDays >= 1)
            {
                return string.Format("{0} 天前", (int)System.Math.Floor(timeSpan.TotalDays));
            }
            else
            {
                if (timeSpan.Hours > 0)
                    return string.Format("{0} 小时前", timeSpan.Hours);
                else if (timeSpan.Minutes > 0)
                    return string.Format("{0} 分钟前", timeSpan.Minutes);
                else
                    return string.Format("刚刚");
            }
        }

        /// <summary>
        /// Hours are not wrapped at 24, and minutes and seconds are padded to two digits: 3725
        /// gives "01:02:05", while showSecond false leaves a trailing colon, "01:02:".
        /// </summary>
        public static string toTimeString(int sec, bool showHour = true, bool showSecond = true)
        {
            var seconds = sec;
            int hour = seconds / 3600;
            int minute = seconds / 60;
            minute = minute % 60;
            seconds = seconds % 60;
            string timeString = showHour ? (hour < 10 ? "0" : "") + hour + ":" : string.Empty;
            string miniteString = (minute < 10 ? "0" : "") + minute + ":";
            string secondString = showSecond ? (seconds < 10 ? "0" : "") + seconds : string.Empty;
            return timeString + miniteString + secondString;
        }

        /// <summary>
        /// Indexes 0 to 9 are digits, then 10 ten, 11 hundred, 12 thousand and 13 ten thousand.
        /// </summary>
        private static char[] ChineseNumbers = "零一二三四五六七八九十百千万".ToCharArray();

        //整数转化成汉字
        //0-99999
        public static string ToChineseString(this int val)
        {
            int unit = val % 10; //个位
            int ten = val / 10 % 10;//十位
            int hundred = val / 100 % 10;//百位
            int thousand = val / 1000 % 10;//千位
            int tenThousand = val / 10000 % 10;//万位
            // Stays true only if no higher place was written, so 0 is written as "零".
            bool isReadZero = true;
            StringBuilder sb = new StringBuilder();

            //万位
            if (tenThousand > 0)
            {
                sb.Append(ChineseNumbers[tenThousand]);
                sb.Append(ChineseNumbers[13]);//万
                isReadZero = false;
            }

            //千位
            if (thousand > 0)
            {
                sb.Append(ChineseNumbers[thousand]);
                sb.Append(ChineseNumbers[12]);//千
                isReadZero = false;
            }
            //百位
            if (hundred > 0)
            {
                // Adds 零 when a gap at thousands separates ten-thousands from hundreds, e.g. 10500
                // gives "一万零五百".
                if (sb.Length > 0 && thousand == 0)
                    sb.Append(ChineseNumbers[0]);//零
                sb.Append(ChineseNumbers[hundred]);
                sb.Append(ChineseNumbers[11]);//百
                isReadZero = false;
            }
            //十位
            if (ten > 0 || (sb.Length > 0 && unit > 0))
            {
                if (sb.Length > 0 && (ten == 0 || hundred == 0))
                    sb.Append(ChineseNumbers[0]);//零
                // A leading 1 in tens is written only as 十, so 15 gives "十五" and 115 gives "一百十五".
                if (ten > 1)
                    sb.Append(ChineseNumbers[ten]);
                if (ten > 0)
                    sb.Append(ChineseNumbers[10]);//十
                isReadZero = false;
            }
            //个位
            if (unit > 0 || isReadZero)
            {
                sb.Append(ChineseNumbers[unit]);
            }
            return sb.ToString();
        }

        const long WanNum = 10000;
        const long YiNum = 100000000;
        /// <summary>
        /// NeedShowWan is 1,000,000, the point at which GetMoneyStr switches to ten-thousand units.
        /// </summary>
        const long NeedShowWan = WanNum * 100;
        const long NeedShowYi = YiNum;
        /// <summary>
        /// val is in milliseconds. Colon form gives minutes:seconds with no hour wrap, e.g. 125000
        /// gives "02:05"; otherwise under one second gives one decimal ("0.5" for 500), then whole
        /// seconds, then "Nm", then "Nh", and a day or more gives an empty string.
        /// </summary>
        public static string ToTimeString(this long val, bool IsShowColon = false)
        {
            if (IsShowColon)
            {
                long minute = val / 60000;
                val %= 60000;
                val /= 1000;
                return string.Format("{0:00}:{1:00}", minute, val);
            }

            if (val < 1000)
                return string.Format("{0:f1}", val / 1000f);
            else if (val < 60000)
                return (val / 1000).ToString();
            else if (val < 3600000)
                return string.Format("{0}m", val / 60000);
            else if (val < 86400000)
                return string.Format("{0}h", val / 3600000);
            else
                return string.Empty;
        }

        /// <summary>
        /// Pads with the first character of withChar len times and then cuts to len, so the result
        /// is exactly len characters, e.g. "ab" with 4 gives "ab  ", and a longer string is
        /// truncated.
        /// </summary>
        public static string ExpandToLength(this string oriStr, int len, string withChar = " ")
        {
            len = len < 0 ? 0 : len;
            if (withChar.Length > 1)
            {
                withChar = withChar.Remove(1);
            }
            for (int i = 0; i < len; ++i)
            {
                oriStr += withChar;
            }
            return oriStr.Remove(len);
        }

        public static string ToColorText(this string oriStr, ColorDef color)
        {
            // The colour value is written in lowercase hex without leading zeros, e.g. 0xff0000
            // gives "[ff0000]text[-]".
            oriStr = "[" + System.Convert.ToString((int)color, 16) + "]" + oriStr + "[-]";
            return oriStr;
        }

        public static string PercentStr(long now, long need)
        {
            // Only a shortfall is coloured red; meeting or passing need gives plain "now/need".
            if (now < need)
                return now.ToString().ToColorText(ColorDef.COLOR_RED) + "/" + need.ToString();

            return string.Format("{0}/{1}", now, need);
        }

        /// <summary>
        /// A missing source folder is created empty, so the call then just creates the destination;
        /// files are copied before the recursion into each subfolder.
        /// </summary>
        public static void copyDirectory(string sourceDirectory, string destDirectory)
        {
            //源文件夹是否存在，若不存在则创建
            if (!Directory.Exists(sourceDirectory))
            {
                Directory.CreateDirectory(sourceDirectory);
            }
            //目标文件夹是否存在，若不存在则创建
            if (!Directory.Exists(destDirectory))
            {
                Directory.CreateDirectory(destDirectory);
            }
            //拷贝文件
            copyFile(sourceDirectory, destDirectory);

            //复制源文件夹下的子文件夹
            string[] strDirectory = Directory.GetDirectories(sourceDirectory);

            foreach (string spath in strDirectory)
            {
                // The subfolder path relative to the source is found by dropping the source prefix
                // and one separator character.
                string destPath = destDirectory + "/" + spath.Substring(sourceDirectory.Length + 1);
                copyDirectory(spath, destPath);
            }
        }

        //拷贝文件
        public static void copyFile(string sourceDirectory, string destDirectory)
        {
            //复制源文件夹中的文件
            string[] strFile = Directory.GetFiles(sourceDirectory);

            foreach (string item in strFile)
            {
                // Replacing the directory part leaves the separator and file name, e.g.
                // "src/a.txt" gives "/a.txt", appended after destDirectory and "/".
                string destFile = destDirectory + "/" + item.Replace(Path.GetDirectoryName(item), string.Empty);
                // A file that already exists at the target is overwritten.
                if (File.Exists(destFile))
                {
                    File.Copy(item, destFile, true);
                }
                else
                {
                    File.Copy(item, destFile);
                }
            }
        }
    }
}
