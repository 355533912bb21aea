namespace teltabex.vo
{
    /// <summary>
    /// The view to open and the param its show gets.
    /// </summary>
    public class WindowVO
    {
        public string name;
        public object param;

        public WindowVO(string name, object param)
        {
            this.name = name;
            this.param = param;
        }
    }
}
