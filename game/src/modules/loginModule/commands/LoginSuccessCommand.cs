/*
 * Runs after a successful login: it disposes the login window and shows the create-role window,
 * then calls the base command.
 */
using game.modules.loginModule.views;
using teltabex.mvc;

namespace game.modules.loginModule.commands
{
    /// <summary>
    /// 登录成功的命令
    /// </summary>
    public class LoginSuccessCommand : WCommand
    {
        public override void execute(object param)
        {
            LoginWindow loginWin = (LoginWindow)mvcCharge.fetchView("LoginWindow");
            loginWin.dispose();
            CreateRoleWindow roleWindow = (CreateRoleWindow)mvcCharge.fetchView("CreateRoleWindow");
            roleWindow.show();
            base.execute(param);
        }
    }
}
