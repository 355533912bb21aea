using game.common.views;
using teltabex.mvc;

namespace game.common.commands
{
    /// <summary>
    /// Shows the loading view for a LoadingVO; no LoadingVO (null or no param) hides it.
    /// </summary>
    public class ShowLoadingCommand : WCommand
    {
        public override void execute(object param)
        {
            LoadingVO vo = param as LoadingVO;
            if (vo != null)
            {
                mvcCharge.fetchView("LoadingWindow").show(vo);
            }
            else if (mvcCharge.hasView("LoadingWindow"))
            {
                mvcCharge.fetchView("LoadingWindow").hide();
            }
            base.execute(param);
        }
    }
}
