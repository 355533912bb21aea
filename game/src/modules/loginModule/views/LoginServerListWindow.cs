/*
 * Shows the server list passed in as an ArrayList of server tables. On bnOK it writes the selected
 * server to LoginModel.serverForLogin, which updates the login window through its binding, then
 * hides.
 */
using game.modules.loginModule.models;
using teltabex.assistants.ui.comps;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.loginModule.views
{
    public class LoginServerListWindow : WWindow
    {
        public WDynamicList listServers;

        protected override void Awake()
        {
            base.Awake();
            listServers.setArrangeMethod(-80, true);
        }

        public override void show(object param = null)
        {
            base.show(param);
            listServers.setDataSource((System.Collections.ArrayList)param);
            // With no selection the first server is selected, so bnOK has a selection to read
            // whenever the list isn't empty.
            if (listServers.selectedIndex == -1)
            {
                listServers.selectedIndex = 0;
            }
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "bnOK":
                    _selecteServer();
                    break;
            }
        }

        private void _selecteServer()
        {

            mvcCharge.fetchModel<LoginModel>().serverForLogin = (System.Collections.Hashtable)listServers.selection.data;
            hide();
        }
    }
}
