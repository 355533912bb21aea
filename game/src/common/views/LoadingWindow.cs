using game.common.components;
using game.common.consts;
using teltabex.mvc;
using game.common.commands;

namespace game.common.views
{
    /// <summary>
    /// The loading view over the screen: the LoadingVO's text, and for a "bar" loading its progress.
    /// </summary>
    public class LoadingWindow : WWindow
    {
        public UILabel txtInfo;
        public FilledProgressBar barProgress;

        public override void show(object param = null)
        {
            base.show(param);
            LoadingVO vo = (LoadingVO)param;
            txtInfo.text = vo.text;
            barProgress.gameObject.SetActive(vo.type == LoadingType.BAR);
            barProgress.percent = vo.total > 0 ? (int)(vo.cur * 100 / vo.total) : 0;
        }
    }
}
