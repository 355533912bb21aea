namespace teltabex.mvc
{
    /// <summary>
    /// A main feature window: showing one hides the one shown before.
    /// </summary>
    public class WExclusionaryWindow : WWindow
    {
        private static WExclusionaryWindow m_shown;

        public override void show(object param = null)
        {
            if (m_shown != null && m_shown != this && !m_shown.disposed)
            {
                m_shown.hide();
            }
            m_shown = this;
            base.show(param);
        }
    }
}
