using game.modules.loginModule;
using teltabex.mvc;

namespace game.modules.config.commands
{
    /// <summary>
    /// Sent once config.json is loaded: starts the login module, kept here until EnterGameCommand disposes it.
    /// </summary>
    public class StartupCommand : WCommand
    {
        public static LoginModule loginModule;

        public override void execute(object param)
        {
            loginModule = new LoginModule();
            loginModule.startUp();
            base.execute(param);
        }
    }
}
