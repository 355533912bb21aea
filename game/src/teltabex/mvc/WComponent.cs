using teltabex.display;

namespace teltabex.mvc
{
    /// <summary>
    /// A DisplayObject that owns the clicks on the DisplayObjects below it (see DisplayObject) and reaches
    /// the models and commands.
    /// </summary>
    public class WComponent : DisplayObject
    {
        public WComponent()
        {
        }

        protected MVCCharge mvcCharge
        {
            get { return MVCCharge.Instance; }
        }

        protected void sendCommand<T>(object param = null) where T : WCommand, new()
        {
            mvcCharge.sendCommand<T>(param);
        }

        public virtual void onTargetClick(DisplayObject objTarget)
        {
        }
    }
}
