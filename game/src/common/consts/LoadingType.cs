/*
 * Holds three string constants whose values are waiting, cover and bar.
 */
namespace game.common.consts
{
    public class LoadingType
    {
        public const string WAITING = "waiting";
        public const string COVER = "cover";
        public const string BAR = "bar";
    }
}
