namespace game.common.commands
{
    /// <summary>
    /// What ShowLoadingCommand shows: progress cur of total, the loading's key and text, and its type (a
    /// LoadingType value).
    /// </summary>
    public class LoadingVO
    {
        public float cur;
        public float total;
        public string key;
        public string text;
        public string type;
        public object extra;

        public LoadingVO(float cur, float total, string key, string text = "", string type = "waiting", object extra = null)
        {
            this.cur = cur;
            this.total = total;
            this.key = key;
            this.text = text;
            this.type = type;
            this.extra = extra;
        }
    }
}
