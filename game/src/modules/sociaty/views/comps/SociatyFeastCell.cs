/*
 * Renders one guild dinner entry in a list. Start finds the child labels and the type sprite by
 * name and wires the join button, and _updateUI fills them from a StructGuildDinnerInfo and
 * decides whether the local role sees a status label or the join button. A click sends a join
 * request for the cell's data through SociatyModel.
 */
using game.modules.mainModule.model;
using game.modules.sociaty.model;
using game.modules.sociaty.views.tlp;
using game.service;
using game.service.data;
using UnityEngine;
using teltabex.assistants.ui.comps;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.sociaty.views.comps
{
    public class SociatyFeastCell : WListItem
    {
        UILabel mCreateMen;
        UILabel mFeastMemberCout;
        UILabel mJiangliDes;
        UISprite mFeastType;
        public WButton bnJoin;

        public UILabel txtType;

        SociatyModel mSociatyModel;

        public SociatyFeastCell()
            : base()
        {
        }

        protected override void Start()
        {
            base.Start();
            mCreateMen = getChildComponentByName<UILabel>("CreateMen");
            mFeastMemberCout = getChildComponentByName<UILabel>("FeastMemberCout");
            mJiangliDes = getChildComponentByName<UILabel>("Des");
            mFeastType = getChildComponentByName<UISprite>("feastType");
            mSociatyModel = mvcCharge.fetchModel<SociatyModel>();
            addClickListener(bnJoin.gameObject, onClick);
        }

        protected override void _updateUI(object objParam)
        {
            base._updateUI(objParam);
            if (objParam != null)
            {
                StructGuildDinnerInfo info = objParam as StructGuildDinnerInfo;
                mCreateMen.text = info.OpenRoleName + "开启了";
                // The count is shown as joined over maximum, so 3 joined roles with DinnerMaxRoles
                // 10 gives 3/10.
                mFeastMemberCout.text = "人数：" + info.JoinRoles.Count + "/" + info.DinnerMaxRoles;
                // A DinnerType other than 1, 2 or 3 leaves the sprite name as it was before this
                // update.
                switch (info.DinnerType)
                {
                    case 1:
                        mFeastType.spriteName = "com_BiaoZhunYanHui";
                        break;
                    case 2:
                        mFeastType.spriteName = "com_GaoDangYanHui";
                        break;
                    case 3:
                        mFeastType.spriteName = "com_SheHuaYanHui";
                        break;
                }
                mJiangliDes.text = "可获得：" + "\n" + "血盟贡献值:" + info.DinnerContribute + "  银币:" + info.DinnerMoney;

                // Both status widgets are hidden first and at most one is shown again. The label
                // shows the own-dinner text when DinnerId equals the local roleId, and the joined
                // text when roleId is in JoinRoles. Otherwise the join button is shown.
                txtType.gameObject.SetActive(false);
                bnJoin.gameObject.SetActive(false);
                int roleID = mvcCharge.fetchModel<MainModel>().roleId;
                if (info.DinnerId == roleID)
                {
                    txtType.gameObject.SetActive(true);
                    txtType.text = "我的宴会";
                    return;
                }
                foreach (int id in info.JoinRoles)
                {
                    if (id == roleID)
                    {
                        txtType.gameObject.SetActive(true);
                        txtType.text = "[00ff00]已参加[-]";
                        return;
                    }
                }
                bnJoin.gameObject.SetActive(true);
            }
        }

        public void onClick(GameObject go)
        {
            // data is the item's bound value cast to the dinner record, and its DinnerId selects
            // the dinner to join.
            mSociatyModel.reuqest_MsgJoinGuildDinnerData(((StructGuildDinnerInfo)data).DinnerId);
        }

    }

}
