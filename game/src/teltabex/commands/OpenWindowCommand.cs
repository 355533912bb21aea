using teltabex.mvc;
using teltabex.vo;

namespace teltabex.commands
{
    /// <summary>
    /// Shows the view named by the WindowVO with its param.
    /// </summary>
    public class OpenWindowCommand : WCommand
    {
        public override void execute(object param)
        {
            WindowVO vo = (WindowVO)param;
            mvcCharge.fetchView(vo.name).show(vo.param);
            base.execute(param);
        }
    }
}
