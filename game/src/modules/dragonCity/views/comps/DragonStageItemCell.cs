using teltabex.assistants.ui.comps;
using teltabex.display;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.dragonCity.models;
using game.service.data;

namespace game.modules.dragonCity.views.comps
{
    /// <summary>
    /// Team dungeon stage row (a CTeamFightVO): its map, the level it asks for and the times
    /// fought of its maximum. "bnFight" fights it, at its level, with the picked teammates.
    /// </summary>
    public class DragonStageItemCell : WListItem
    {
        public UILabel txtName;
        public UILabel txtLevel;
        public UILabel txtTimes;
        private CTeamFightVO m_vo;

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            m_vo = (CTeamFightVO)objParam;
            StructTeamFightData.TeamFightData fought = mvcCharge.fetchModel<DragonCityModel>().getTeamStageDataByID(m_vo.id);
            txtName.text = mvcCharge.fetchModel<CMapDBModel>().getCMapVO(m_vo.id).name;
            txtLevel.text = "LV " + m_vo.fightLevel;
            txtTimes.text = (fought == null ? 0 : fought.TeamFightTimes) + "/" + m_vo.fightMaxTimes;
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            if (objTarget.name == "bnFight")
                mvcCharge.fetchModel<DragonCityModel>().startFight(m_vo.fightLevel, m_vo.id);
        }
    }
}
