namespace teltabex.mvc
{
    /// <summary>
    /// A command: MVCCharge.sendCommand makes a fresh one and calls execute with the param.
    /// </summary>
    public class WCommand
    {
        public WCommand()
        {
        }

        protected MVCCharge mvcCharge
        {
            get { return MVCCharge.Instance; }
        }

        public virtual void execute(object param)
        {
        }

        protected void sendCommand<T>(object param = null) where T : WCommand, new()
        {
            mvcCharge.sendCommand<T>(param);
        }
    }
}
