/*
 * Estimates current server time in seconds from a server timestamp and the local Unix-second
 * timestamp recorded with it.
 */
using System;

namespace game.common.utils
{
    public class ServerTime
    {
        private static int startServerTime;
        private static int startLocalTime;

        public ServerTime()
        {

        }

        public static void setServerTime(int t)
        {
            startServerTime = t;
            startLocalTime = Utils.getTimeStamp(System.DateTime.Now);
        }

        public static int getServerTime()
        {
            int LocalTime = Utils.getTimeStamp(System.DateTime.Now);
            // Set to 1000 at local 500, a call at local 530 returns 1030.
            return startServerTime + (LocalTime - startLocalTime);
        }
    }
}
