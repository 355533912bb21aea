using teltabex.display;
using teltabex.mvc;

namespace teltabex.assistants.ui.comps
{
    /// <summary>
    /// One row of a WList. The list places it, then sets data, which draws it through _updateUI; a row made
    /// anew draws once its own Start has run, as its children are looked up there. A click on it selects it.
    /// </summary>
    public class WListItem : WComponent
    {
        internal WList m_list;
        internal int m_index;
        private object m_data;
        private bool m_selected;
        private bool m_started;
        private bool m_hasData;

        public WListItem()
        {
        }

        public virtual object data
        {
            get { return m_data; }
            set
            {
                m_data = value;
                m_hasData = true;
                if (m_started)
                {
                    _updateUI(value);
                }
            }
        }

        protected override void Start()
        {
            base.Start();
            _callLater(_drawAfterStart);
        }

        private void _drawAfterStart(object objParam)
        {
            m_started = true;
            if (m_hasData)
            {
                _updateUI(m_data);
            }
        }

        public virtual bool selected
        {
            get { return m_selected; }
            set
            {
                m_selected = value;
                if (value && m_list != null)
                {
                    m_list.onItemSelected(this);
                }
            }
        }

        /// <summary>
        /// The item's place in its list.
        /// </summary>
        public int index
        {
            get { return m_index; }
        }

        /// <summary>
        /// The place of its data in the data source, known before _updateUI.
        /// </summary>
        public int indexOfList
        {
            get { return m_index; }
        }

        protected virtual void _updateUI(object objParam)
        {
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            selected = true;
        }
    }
}
