// Stand-in for UnityEngine.Application and NetworkReachability: the data folder, the quit request that
// the Unity player stand-in acts on, and the network state.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string s_persistentDataPath;

        // Set by Quit; the Unity player stand-in exits on it.
        public static bool quitRequested;

        // A folder: settable for a run or a test; by default $GAME_DATA_PATH, else ~/.local/share/game-client.
        public static string persistentDataPath
        {
            get
            {
                if (s_persistentDataPath == null)
                {
                    s_persistentDataPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                    if (string.IsNullOrEmpty(s_persistentDataPath))
                        s_persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-client");
                }
                Directory.CreateDirectory(s_persistentDataPath);
                return s_persistentDataPath;
            }
            set { s_persistentDataPath = value; }
        }

        public static NetworkReachability internetReachability { get; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }
}
