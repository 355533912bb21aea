/*
 * Shows the help window and passes the command's parameter straight to its show method.
 */
using game.modules.mainModule.views;
using teltabex.mvc;
using teltabex.vo;

namespace game.modules.loginModule.commands
{
    public class ShowHelpWindowCommand : WCommand
    {
        public override void execute(object param)
        {
            HelpWindow helpWin = (HelpWindow)mvcCharge.fetchView("HelpWindow");
            helpWin.show(param);
            base.execute(param);
        }
    }
}
