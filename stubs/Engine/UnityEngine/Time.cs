// Stand-in for UnityEngine.Time: real time from a stopwatch, advanced once a frame by EngineLoop.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static double s_lastFrame;

        // Scaled time at the start of this frame, in seconds.
        public static float time { get; private set; }

        // Scaled seconds since the last frame; like Unity, at most a third of a second.
        public static float deltaTime { get; private set; }

        public static float timeScale { get; set; } = 1f;

        // Frames run so far.
        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }

        internal static void nextFrame()
        {
            double now = s_clock.Elapsed.TotalSeconds;
            deltaTime = (float)Math.Min(now - s_lastFrame, 1.0 / 3) * timeScale;
            s_lastFrame = now;
            time += deltaTime;
            frameCount++;
        }
    }
}
