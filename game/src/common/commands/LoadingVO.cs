using game.common.consts;

namespace game.common.commands
{
    /// <summary>
    /// What ShowLoadingCommand shows: progress cur of total, the loading's text, and its type (a LoadingType
    /// value). The key and extra the callers pass are not kept: nothing reads them.
    /// </summary>
    public class LoadingVO
    {
        public float cur;
        public float total;
        public string text;
        public string type;

        public LoadingVO(float cur, float total, string key, string text = "", string type = LoadingType.WAITING, object extra = null)
        {
            this.cur = cur;
            this.total = total;
            this.text = text;
            this.type = type;
        }
    }
}
