using game.modules.config.models;
using teltabex.mvc;

namespace game.modules.loginModule.views
{
    /// <summary>
    /// The notice of config.json, shown over the login window; its close button hides it.
    /// </summary>
    public class SystemNoticeWindow : WWindow
    {
        public UILabel txtNotice;

        public override void show(object param = null)
        {
            base.show(param);
            txtNotice.text = mvcCharge.fetchModel<ConfigModel>().noticeContent;
        }
    }
}
