/*
 * One row of the server list: it shows the server name, colours it yellow when selected and white
 * otherwise, and selects itself when its id matches LoginModel.serverForLogin.
 */
using teltabex.assistants.ui.comps;
using System.Collections;
using game.modules.loginModule.models;

namespace game.modules.loginModule.views.comps
{
    /// <summary>
    /// 登录服务器列表单项
    /// </summary>
    public class LoginServerItem : WListItem
    {
        public UILabel txtName;

        public override bool selected
        {
            get
            {
                return base.selected;
            }
            set
            {
                base.selected = value;
                if (value)
                {
                    // The colour is set inside the setter, so any selection change recolours the
                    // label, not only the one made in _updateUI.
                    txtName.color = new UnityEngine.Color(1f, 1f, 0f);
                }
                else
                {
                    txtName.color = new UnityEngine.Color(1f, 1f, 1f);
                }
            }
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            Hashtable table = (Hashtable)objParam;
            txtName.text = table["name"] + string.Empty;
            LoginModel userData = mvcCharge.fetchModel<LoginModel>();
            if (table["id"] == userData.serverForLogin["id"])
            {
                selected = true;
            }

        }
    }
}
