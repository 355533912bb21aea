using teltabex.mvc;

namespace teltabex.commands
{
    /// <summary>
    /// Hides the view of that name, if it lives.
    /// </summary>
    public class CloseWindowCommand : WCommand
    {
        public override void execute(object param)
        {
            string viewName = (string)param;
            if (mvcCharge.hasView(viewName))
            {
                mvcCharge.fetchView(viewName).hide();
            }
            base.execute(param);
        }
    }
}
