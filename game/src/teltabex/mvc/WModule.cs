namespace teltabex.mvc
{
    /// <summary>
    /// A part of the game that opens its views on startUp and lets them go on dispose.
    /// </summary>
    public class WModule
    {
        public WModule()
        {
        }

        protected MVCCharge mvcCharge
        {
            get { return MVCCharge.Instance; }
        }

        public virtual void startUp()
        {
        }

        public virtual void dispose()
        {
        }

        protected void sendCommand<T>(object param = null) where T : WCommand, new()
        {
            mvcCharge.sendCommand<T>(param);
        }
    }
}
