/*
 * Fills one row of the hero tower ranking list from a StrucRoleFighTowerInfo: rank, highest floor,
 * level and name, fight power and the listed role's portrait. The role id from the last update is
 * kept, so clicking the portrait opens ArenaRoleWindow for that role.
 */
using teltabex.assistants.ui.comps;
using game.modules.mainModule.model;
using teltabex.commands;
using teltabex.vo;

namespace game.modules.heroTower.views.comps
{
    public class HeroTowerListCell:WListItem
    {
        public UISprite icon;
        public UILabel txtRank;
        public UILabel txtFloor;
        public UILabel txtPower;
        public UILabel txtName;

        private MainModel mMainModel;
        private int m_roleID;

        protected override void Awake ()
        {
            base.Awake ();
            mMainModel = mvcCharge.fetchModel<MainModel>();
            // The listener is attached once in Awake and reads m_roleID only when clicked, so it
            // uses whatever row data was set last.
            addClickListener(getChildObjectByName("icon"),_onClickIcon);
        }
        private void _onClickIcon(UnityEngine.GameObject go) {
            sendCommand<OpenWindowCommand>(new WindowVO("ArenaRoleWindow", m_roleID));
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);

            // objParam must be this struct type, because the direct cast throws for any other
            // object.
            game.service.data.StrucRoleFighTowerInfo data = (game.service.data.StrucRoleFighTowerInfo)objParam;
            m_roleID = data.Enemy.Id;
            txtFloor.text = data.FightTowerMax + string.Empty;
            txtRank.text = data.FightTowerRanking + string.Empty;
            txtName.text = "[00ddfc]LV." + data.Enemy.Level + "[-]  " + data.Enemy.RoleName;
            txtPower.text = "战力:" + data.Enemy.FightPower + string.Empty;
            icon.spriteName = mMainModel.getRoleIcon(data.Enemy.Profession, data.Enemy.Sex);
        }
    }
}
