using teltabex.display;

namespace teltabex.mvc
{
    /// <summary>
    /// A view fetched by name from MVCCharge. show makes it visible and keeps the param; hide keeps the
    /// instance for the next show; dispose destroys it and lets MVCCharge forget it. Its close button
    /// ("bnCloseWindow") hides it.
    /// </summary>
    public class WWindow : WComponent
    {
        private object m_dataFromShow;

        public WWindow()
        {
        }

        public object dataFromShow
        {
            get { return m_dataFromShow; }
        }

        public bool isShow
        {
            get { return !disposed && visible; }
        }

        public virtual void show(object param = null)
        {
            m_dataFromShow = param;
            visible = true;
            _addToDisplay();
        }

        public virtual void hide()
        {
            visible = false;
        }

        /// <summary>
        /// Ordinary windows stay at the root of the scene; windows for the top layer move there.
        /// </summary>
        protected virtual void _addToDisplay()
        {
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            if (objTarget.name == "bnCloseWindow")
            {
                hide();
            }
        }

        public override void dispose()
        {
            MVCCharge.Instance.removeView(this);
            base.dispose();
        }
    }
}
