/*
 * Renders one floor of the hero tower list from a CFightTowerVO. It compares the floor id with the
 * tower model's current, highest fightable and top layers to pick one of four layouts. The current
 * floor shows either its own drop rewards with the player's portrait, or, once every floor is
 * cleared, the accumulated sweep rewards with a claim button. Floors above show their own drop
 * rewards, and the floor just below the current one shows accumulated sweep rewards with a claim
 * button or a claimed label. Every other floor hides the fight panel, and the models are fetched
 * in Start, so _updateUI needs Start to have run first.
 */
using game.common.utils;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.mainModule.model;
using teltabex.assistants.ui.comps;
using game.modules.heroTower.model;

namespace game.modules.heroTower.views.comps
{
    /// <summary>
    /// 英雄塔楼层Item
    /// </summary>
    public class HeroTowerFloorItem:WListItem
    {
        public UILabel txtTitle;
        public UILabel txtFloor;
        public UILabel txtRewards;//获得的奖励
        public UILabel txtRewards2;
        public teltabex.components.WButton bnGetWard;//领取奖励
        public UISprite spTitleBg;
        public UISprite roleIcon;
        public UISprite roleIconBG;
        public UISprite flagFinished;
        public UISprite fightUI;
        /// <summary>
        /// Fetched in Start; _updateUI reads CurrentTowerLayer, MaxCanFightTowerLayer,
        /// MaxTowerLayer and HasGetReward from it.
        /// </summary>
        HeroTowerModel mHeroTowerModel;//英雄塔模块数据
        /// <summary>
        /// Supplies the role's profession and sex, which pick the portrait sprite for the current
        /// floor.
        /// </summary>
        MainModel mMainModel;          //主要模块的数据
        protected override void Start()
        {
            base.Start();
            mHeroTowerModel = mvcCharge.fetchModel<HeroTowerModel>();
            mMainModel = mvcCharge.fetchModel<MainModel>();
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            // An empty slot hides both the finished flag and the fight panel and sets no reward
            // text.
            if (data == null)
            {
                flagFinished.gameObject.SetActive(false);
                fightUI.gameObject.SetActive(false);
                return;
            }

            CFightTowerVO floorVO = data as CFightTowerVO;
            txtFloor.text = floorVO.id + "层";

            // Every branch starts with the fight panel shown and the finished flag and claimed
            // label hidden, then turns on the parts its case needs.
            fightUI.gameObject.SetActive(true);
            flagFinished.gameObject.SetActive(false);
            getChildByName("fightUI/txtRewardFlag").visible = false;
            // Example: with CurrentTowerLayer 5, floor 5 takes this branch, floors 6 and up take
            // the not-challenged branch, floor 4 takes the swept branch, and floors 1 to 3 fall to
            // the last branch, which hides the panel.
            if (floorVO.id == mHeroTowerModel.CurrentTowerLayer)
            {//当前可挑战
                // Everything counts as cleared only when this floor is also both the highest
                // fightable layer and the top layer; the row then shows accumulated sweep rewards
                // instead of the floor's own drops.
                if (floorVO.id == mHeroTowerModel.MaxCanFightTowerLayer && mHeroTowerModel.MaxCanFightTowerLayer == mHeroTowerModel.MaxTowerLayer)
                {//已全部通关
                    txtTitle.text = "累积奖励";
                    roleIconBG.gameObject.SetActive(false);
                    roleIcon.gameObject.SetActive(false);
                    // Colours are built from byte components divided by 255 into Unity's 0 to 1
                    // range; this tint marks accumulated-reward rows and the other one marks
                    // per-floor reward rows.
                    spTitleBg.color = new UnityEngine.Color(0xD1 / 255.0f, 0x5a / 255.0f, 0x1a / 255.0f);
                    txtRewards.text = string.Format("[FECE6E]经验：[-]{0}\n银币：{1}", floorVO.fastFightExp, floorVO.fastFightMoney);
                    txtRewards2.gameObject.SetActive(true);
                    // Here the item line is shown even when the count is zero, unlike the
                    // swept-floor branch, which hides it for zero.
                    txtRewards2.text = "升品石:" + floorVO.fastFightItemCount;
                    // The claim button and the claimed label are mutually exclusive, and both
                    // follow the model's single HasGetReward flag.
                    if (mHeroTowerModel.HasGetReward)
                    {//已领取
                        bnGetWard.visible = false;
                        getChildByName("fightUI/txtRewardFlag").visible = true;
                    }
                    else
                    {//未领取
                        getChildByName("fightUI/txtRewardFlag").visible = false;
                        bnGetWard.visible = true;
                    }
                }
                else
                {//未全部通关
                    txtTitle.text = "本关奖励";
                    roleIconBG.gameObject.SetActive(true);
                    roleIcon.gameObject.SetActive(true);
                    spTitleBg.color = new UnityEngine.Color(0x00 / 255.0f, 0x5e / 255.0f, 0x56 / 255.0f);
                    // Only the current, not fully cleared floor shows the player's portrait.
                    roleIcon.spriteName = get_mRoleIcon(mMainModel.roleInfo.Profession, mMainModel.roleInfo.Sex);
                    txtRewards.text = string.Format("[FECE6E]经验：[-]{0}\n银币：{1}", floorVO.dropExp, floorVO.dropMoney);
                    // The item line appears only when the floor drops a second item.
                    if (floorVO.dropItemCount2 > 0)
                    {
                        txtRewards2.gameObject.SetActive(true);
                        txtRewards2.text = "升品石:" + floorVO.dropItemCount2;
                    }
                    else
                    {
                        txtRewards2.gameObject.SetActive(false);
                    }
                    bnGetWard.visible = false;
                }
            }
            else if (floorVO.id > mHeroTowerModel.CurrentTowerLayer)
            {//未挑战
                txtTitle.text = "本关奖励";
                roleIconBG.gameObject.SetActive(false);
                roleIcon.gameObject.SetActive(false);
                spTitleBg.color = new UnityEngine.Color(0x00 / 255.0f, 0x5e / 255.0f, 0x56 / 255.0f);
                txtRewards.text = string.Format("[FECE6E]经验：[-]{0}\n银币：{1}", floorVO.dropExp, floorVO.dropMoney);
                if (floorVO.dropItemCount2 > 0)
                {
                    txtRewards2.gameObject.SetActive(true);
                    txtRewards2.text = "升品石:" + floorVO.dropItemCount2;
                }
                else
                {
                    txtRewards2.gameObject.SetActive(false);
                }
                bnGetWard.visible = false;
                flagFinished.gameObject.SetActive(false);
            }
            else if (floorVO.id == mHeroTowerModel.CurrentTowerLayer - 1)
            {//已经通过，扫荡显示
                txtTitle.text = "累积奖励";
                roleIconBG.gameObject.SetActive(false);
                roleIcon.gameObject.SetActive(false);
                spTitleBg.color = new UnityEngine.Color(0xD1 / 255.0f, 0x5a / 255.0f, 0x1a / 255.0f);
                txtRewards.text = string.Format("[FECE6E]经验：[-]{0}\n银币：{1}", floorVO.fastFightExp, floorVO.fastFightMoney);
                if (floorVO.fastFightItemCount > 0)
                {
                    txtRewards2.gameObject.SetActive(true);
                    txtRewards2.text = "升品石:" + floorVO.fastFightItemCount;
                }
                else
                {
                    txtRewards2.gameObject.SetActive(false);
                }
                if (mHeroTowerModel.HasGetReward)
                {
                    bnGetWard.visible = false;
                    getChildByName("fightUI/txtRewardFlag").visible = true;
                }
                else
                {
                    getChildByName("fightUI/txtRewardFlag").visible = false;
                    bnGetWard.visible = true;
                }
            }
            else
            {//其他
                flagFinished.gameObject.SetActive(false);
                fightUI.gameObject.SetActive(false);
            }
        }


        /// <summary>
        /// Builds multi-line reward text from the floor's experience, money and up to three item
        /// drops, where a template id of 0 means the slot is empty. Each item name is looked up in
        /// the equipment table and coloured by its quality. For example, ids 0, 5, 0 give the
        /// experience and money lines plus one line for item 5.
        /// </summary>
        private string getAwardStr(CFightTowerVO mdata)
        {
            string award = "  角色经验：" + mdata.dropExp + "\n  银币：" + mdata.dropMoney + "\n";
            CEquipmentDBModel eqModel = mvcCharge.fetchModel<CEquipmentDBModel>();//装备数据
            if (mdata.dropItemTempleteId1 != 0)
            {
                CEquipmentVO itemVo = eqModel.getCEquipmentVO(mdata.dropItemTempleteId1);
                award += "  " + Utils.getRichColorTextByQuality(itemVo.name + "x" + mdata.dropItemCount1, mdata.dropItemQuailty1);
            }
            if (mdata.dropItemTempleteId2 != 0)
            {
                CEquipmentVO itemVo = eqModel.getCEquipmentVO(mdata.dropItemTempleteId2);
                award += "  " + Utils.getRichColorTextByQuality(itemVo.name + "x" + mdata.dropItemCount2, mdata.dropItemQuailty2);
            }
            if (mdata.dropItemTempleteId3 != 0)
            {
                CEquipmentVO itemVo = eqModel.getCEquipmentVO(mdata.dropItemTempleteId3);
                award += "  " + Utils.getRichColorTextByQuality(itemVo.name + "x" + mdata.dropItemCount3, mdata.dropItemQuailty3);
            }
            return award;

        }

        /// <summary>
        /// Builds a portrait sprite name from a profession prefix and a sex suffix, and unknown
        /// values fall back to the profession-1 prefix and the sex-1 suffix. For example,
        /// profession 3 and sex 2 give "fashi_nvs", and profession 7 and sex 0 give "zhanshi_nans".
        /// </summary>
        private string get_mRoleIcon(int mProfession,int mSex)
        {
            string returnValue = string.Empty;
            switch (mProfession)
            {
                case 1:returnValue = "zhanshi_";
                    break;
                case 2:returnValue = "daoshi_";
                    break;
                case 3:returnValue = "fashi_";
                    break;
                default: returnValue = "zhanshi_";
                    break;
            }
            switch (mSex)
            {
                case 1:returnValue += "nans";
                    break;
                case 2:returnValue += "nvs";
                    break;
                default: returnValue += "nans";
                    break;
            }
            return returnValue;

        }
    }
}
