/*
 * Static helpers for display text and scroll panels: a quality-to-hex colour lookup with rich-text
 * wrapping, UIPanel clip-offset scrolling, local Unix-second timestamps, and formatting of counts
 * and second durations.
 */
using System;
using UnityEngine;
using game.common.consts;

namespace game.common.utils
{
    public class Utils
    {
        public Utils()
        {
        }

        /// <summary>
        /// Unlisted qualities such as 0, 1 and 7 to 10 fall back to ffffff, and 5 and 6 share one
        /// colour.
        /// </summary>
        public static string getColorByQuality(int n)
        {
            switch(n)
            {
                case 2: return "47e51c";
                case 3: return "1c8ee5";
                case 4: return "e51cd4";
                case 5:
                case 6: return "e5761c";
                case 11: return "fece6e";

            }
            return "ffffff";
        }

        public static string getRichColorTextByQuality(string strSource, int qty)
        {
            string color = getColorByQuality(qty);
            // Quality 2 gives [47e51c]text[-].
            return "["+color+"]" + strSource + "[-]";
        }

        /// <summary>
        /// Moves the clip offset to dPos on one axis and shifts the transform by the opposite
        /// amount, so position plus clip offset stays the same on that axis.
        /// </summary>
        public static void setScrollPanelPositon(UIPanel pan, float dPos, bool isV = true)
        {
            Vector2 vt = pan.transform.localPosition;
            if (isV)
            {
                float ly = vt.y + pan.clipOffset.y;
                pan.clipOffset = new Vector2(pan.clipOffset.x, dPos);
                vt.y = ly - dPos;
                pan.transform.localPosition = vt;
            }
            else
            {
                float lx = vt.x + pan.clipOffset.x;
                pan.clipOffset = new Vector2(dPos, pan.clipOffset.y);
                vt.x = lx - dPos;
                pan.transform.localPosition = vt;
            }
        }

        public static float getScrollPanePosition(UIPanel pan, bool isV = true)
        {
            if (isV)
            {
                return pan.clipOffset.y;
            }
            return pan.clipOffset.x;
        }

        public static int getTimeStamp(System.DateTime time)
        {
            // The epoch has unspecified kind, which ToLocalTime treats as UTC, so subtracting it
            // from a local time yields seconds since the Unix epoch.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (int)(time - startTime).TotalSeconds;
        }

        public static string getAttackName(int prof)
        {
            if (prof == (int)ePlatformRole.ZHANSHI)
                return "物攻";
            else
                return "魔攻";
        }

        public static string getShortNumber(int n)
        {
            // Values above 100000 are cut by integer division: 123456 gives 12 with the unit,
            // while 100000 stays whole.
            if (n > 100000)
            {
                n = n / 10000;
                return n + "万";
            }
            else
            {
                return n + "";
            }
        }

        public static string getTimeFormat(int t)
        {
            int h = t / 3600;
            // Hours are not capped at 24, so 90061 gives 25:01:01.
            int m = (t - h * 3600) / 60;
            int s = t % 60;

            string strH = (h > 9) ? h + "" : "0" + h;
            string strM = (m > 9) ? m + "" : "0" + m;
            string strS = (s > 9) ? s + "" : "0" + s;

            return strH + ":" + strM + ":" + strS;
        }
        public static string getTimeDateFormat(int t)
        {
            // h holds total hours here and then hours within the day: 90061 gives 1天1小时1分钟.
            int h = t / 3600;
            int d = h / 24;
            // Leftover seconds after whole minutes are dropped.
            int m = (t - h * 3600) / 60;
            h = h % 24;

            string strD = d + "天";
            string strH = h + "小时";
            string strM = m + "分钟";
            return strD + strH + strM;
        }

        public static string getAroundTime(int s)
        {
            // Any input under 60 seconds, including 0 and negative values, reports 1 minute; the
            // other bands round down, so 7199 gives 1 hour.
            if (s < 60)
            {
                return 1 + "分钟";
            }
            else if (s < 3600)
            {
                return s / 60 + "分钟";
            }
            else if (s < 24 * 3600)
            {
                return s / 3600 + "小时";
            }
            else
            {
                return s / (24 * 3600) + "天";
            }
        }
    }
}
