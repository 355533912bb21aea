/*
 * Shows the create-role window and then disposes the login window; LoginModel sends it with the
 * login result when the account has no role yet.
 */
using game.modules.loginModule.views;
using teltabex.mvc;

namespace game.modules.loginModule.commands
{
    public class ShowCreateRoleCommand : WCommand
    {
        public override void execute(object param)
        {
            CreateRoleWindow roleWindow = (CreateRoleWindow)mvcCharge.fetchView("CreateRoleWindow");
            roleWindow.show();
            LoginWindow loginWin = (LoginWindow)mvcCharge.fetchView("LoginWindow");
            loginWin.dispose();
            base.execute(param);
        }
    }
}
