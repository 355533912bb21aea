// Stand-in for NGUI's NGUIDebug: each Log is one line on standard output.
using System;

public class NGUIDebug
{
    public static void Log(params object[] objs)
    {
        Console.WriteLine(string.Join(", ", objs));
    }
}
