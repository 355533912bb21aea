/*
 * Starts the login module by showing the login window and opening the system notice window. On
 * dispose it tears down the login window, the create-role window and the login model, each only if
 * it exists.
 */
using game.modules.loginModule.views;
using teltabex.mvc;

namespace game.modules.loginModule
{
    public class LoginModule : WModule
    {
        public override void startUp()
        {
            base.startUp();
            LoginWindow loginWindow = (LoginWindow)mvcCharge.fetchView("LoginWindow");
            loginWindow.show();
            sendCommand<teltabex.commands.OpenWindowCommand>(new teltabex.vo.WindowVO("SystemNoticeWindow", null));
        }

        public override void dispose()
        {
            if (mvcCharge.hasView("LoginWindow"))
            {
                mvcCharge.fetchView("LoginWindow").dispose();
            }
            if (mvcCharge.hasView("CreateRoleWindow"))
            {
                mvcCharge.fetchView("CreateRoleWindow").dispose();
            }
            if (mvcCharge.hasModel<game.modules.loginModule.models.LoginModel>())
            {
                mvcCharge.fetchModel<game.modules.loginModule.models.LoginModel>().dispose();
            }
            // The module's views and model are released before the base dispose runs.
            base.dispose();
        }
    }
}
