// Stand-in for UnityEngine.AudioSource and AudioClip: silent audio.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }

        // Silent: no sound is played.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
        }
    }
}
