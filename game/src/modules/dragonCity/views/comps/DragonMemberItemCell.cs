/*
 * Shows one candidate teammate and toggles whether they are picked for the team fight. Clicking
 * the cell adds or removes the member's Id in DragonCityModel.fightMemberIds, which the cell
 * creates when null and caps at two entries. The spFighting marker mirrors the choice.
 */
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.display;
using game.modules.dragonCity.models;
using game.modules.mainModule.model;
using game.service.data;

namespace game.modules.dragonCity.views.comps
{
    public class DragonMemberItemCell : WListItem
    {
        public UISprite icon;
        public DisplayObject spFighting;
        public UISprite spType;
        public UILabel txtName;
        public UILabel txtFight;
        public UILabel roleExp;
        private StructRoleSimpleInfo info;
        private bool selectedFight = false;
        private DragonCityModel dcModel;
        protected override void Start()
        {
            base.Start();
            dcModel = mvcCharge.fetchModel<DragonCityModel>();
            addClickListener(this.gameObject, _onClick);
        }

        /// <summary>
        /// selectedFight belongs to each cell, while the list of picks lives in the model and is
        /// shared by all cells.
        /// </summary>
        private void _onClick(UnityEngine.GameObject go)
        {
            if (!selectedFight)
            {
                if (this.dcModel.fightMemberIds == null)
                    this.dcModel.fightMemberIds = new System.Collections.Generic.List<int>();
                // The cap blocks adding a third member, but unselecting is still allowed.
                if (this.dcModel.fightMemberIds.Count == 2)
                {
                    PopUpTextManager.getInstance().add("[FF0000]最多可以选择2个队友[-]");
                    return;
                }
                selectedFight = !selectedFight;
                this.spFighting.visible = selectedFight;
                this.dcModel.fightMemberIds.Add(this.info.Id);
            }
            else
            {
                // Removal searches for this member's Id and flips the marker only when the Id is
                // found.
                for(int i=0;i<dcModel.fightMemberIds.Count;i++)
                {
                    int id = this.dcModel.fightMemberIds[i];
                    if(id == this.info.Id)
                    {
                        selectedFight = !selectedFight;
                        this.spFighting.visible = selectedFight;
                        this.dcModel.fightMemberIds.RemoveAt(i);
                        return;
                    }
                }
            }
        }
        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            var mainModel = mvcCharge.fetchModel<MainModel>();
            info = objParam as StructRoleSimpleInfo;
            // The level is shown in colour before the role name; Level 40 gives "LV 40".
            this.txtName.text = string.Format("[00ccfc]LV {0}[-] {1}", this.info.Level, this.info.RoleName);
            this.txtFight.text = string.Format("[ffcc00]战力:[-]{0}", this.info.FightPower);
            this.icon.spriteName = mainModel.getRoleIcon(this.info.Profession, this.info.Sex);
            // The profession number selects the flag sprite: profession 2 uses prof_flag_2.
            this.spType.spriteName = "prof_flag_" + this.info.Profession;

        }
    }
}
