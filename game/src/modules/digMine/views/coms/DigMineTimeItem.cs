/*
 * Renders one choice inside DigMineTimeWindow and sends the matching request when it is clicked.
 * The choice is either a timed mining option, shown with its duration and expected yield, or, for
 * type 2, a bomb option showing the player's bomb count and its drop. The window closes after a
 * request is sent.
 */
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.commands;
using teltabex.display;
using game.common.vo;
using game.modules.config.models.dbvo;
using game.modules.digMine.model.vo;
using game.modules.bag.model;
using game.modules.config.models;
using game.modules.digMine.model;

namespace game.modules.digMine.views.coms
{
    public class DigMineTimeItem : WListItem
    {
        public UILabel txtDesc;
		public DisplayObject bomb;
        public DigMineTimeItem() 
        {
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            var data = (DigMineTimeItemVO)objParam;

            if (data.type == 2)
            {
                this.bomb.visible = true;
                // The bomb count is cached in m_bombCount so that the click handler can refuse
                // when the bag holds none.
                this.m_bombCount = mvcCharge.fetchModel<BagModel>().getItemCounts(data.bombID);
                var equip = mvcCharge.fetchModel<CEquipmentDBModel>().getCEquipmentVO(data.bombID);
                this.getChildComponentByName<UILabel>("bomb/txtName").text = "[fece6e]"+equip.name + "[-]x" + this.m_bombCount;
                CMiningBombDBModel mCMiningBombDBModel = mvcCharge.fetchModel<CMiningBombDBModel>();
                // The bomb config key combines bombID with the offset of id from 10000000. For
                // example, bombID 5 with id 10000003 gives 503. onTargetClick sends the same key.
                var miningBomb = mCMiningBombDBModel.getCMiningBombVO(data.bombID*100+(data.id-10000000));
                this.getChildComponentByName<UILabel>("bomb/Label").text = "获得[00ff00]" + miningBomb.dropName + "[-]"+miningBomb.dropCount;
                return;
            }
            this.bomb.visible = false;
            string timestr = string.Empty;
            // Durations are in minutes: 45 shows as 45 minutes, and 135 shows as 2 hours 15
            // minutes.
            if (data.duration < 60)
                timestr = "[EE8900]" + data.duration + "分钟[-]";
            else
            {
                int h = data.duration / 60;
                int m = data.duration % 60;
                timestr = "[EE8900]" + h + "小时" + m+"分钟[-]";
            }
            string content = "采矿{0}\n";
            content += "获得[00ff00]{1}[-]{2}";
            content = string.Format(content, timestr, data.info.cdata.dropName, data.counts);
            this.txtDesc.text = content;
        }

		private int m_bombCount;
        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);

            var vo = (DigMineTimeItemVO)data;
            // Only the type 2 path checks stock. The timed path sends request_MsgStartMineData
            // with the item's id and timeType.
            if (vo.type == 2)
            {
                if (this.m_bombCount < 1)
                {
                    PopUpTextManager.getInstance().add("[FF0000]炸弹数量不够！[-]");
                    return;
                }
                mvcCharge.fetchModel<DigMineModel>().request_MsgBombMineData(vo.bombID * 100 + (vo.id - 10000000));
            }
            else
            {
                mvcCharge.fetchModel<DigMineModel>().request_MsgStartMineData(vo.id, vo.timeType);
            }

            // This is reached only after a request has been sent. When bombs are lacking, the
            // early return leaves the window open.
            this.sendCommand<CloseWindowCommand>("DigMineTimeWindow");
        }

    }
}
