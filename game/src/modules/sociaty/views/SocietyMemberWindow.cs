/*
 * Shows the guild member list on the top layer. show binds _onMemberBack to the model's
 * "MemberResult" data and then requests the members, and the callback sorts the reply by GuildJob
 * and hands it to the dynamic list. The exit button reads the model's stored MemberResult to
 * choose between a notice and a confirmation, and a confirmed choice sends the exit request and
 * hides the window. dispose requests the player's own society data again and removes the binding.
 */
using System.Collections.Generic;
using game.modules.sociaty.model;
using game.modules.mainModule.model;
using game.service;
using game.service.data;
using UnityEngine;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.assistants.ui.layers;
using teltabex.components;
using teltabex.display;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
    public class SocietyMemberWindow : WWindow
    {
        public WDynamicList list;
        public WButton bnExitSociety;

        SociatyModel md;

        public SocietyMemberWindow():base()
        {}

        public override void show(object param = null)
        {
            base.show(param);

            md = mvcCharge.fetchModel<SociatyModel>();
            list.setArrangeMethod(-190, true);

            md.addDataBinding(_onMemberBack, "MemberResult");
            md.requestSocietyMember();
        }

        protected override void _addToDisplay()
        {
            TopLayer.Instance.add(this.gameObject);
        }

        private void _onMemberBack(object objData)
        {
            MsgGetGuildMemberResult result = objData as MsgGetGuildMemberResult;
            List<StructGuildMemberInfo> lis = result.Member;
            // Higher GuildJob sorts first, so jobs 0, 2, 1 become 2, 1, 0. List.Sort is not
            // stable, so members with equal jobs have no fixed order.
            lis.Sort((StructGuildMemberInfo a, StructGuildMemberInfo b) =>
                {
                if (a.GuildJob > b.GuildJob)
                {
                    return -1;
                }
                else if (a.GuildJob < b.GuildJob)
                {
                    return 1;
                }
                return 0;
                }
            );

            list.setDataSource(lis.ToArray());
        }

        public override void dispose()
        {
            md.requestMySociety();
            mvcCharge.fetchModel<SociatyModel>().removeDataBinding(_onMemberBack, "MemberResult");
            base.dispose();
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            if (objTarget.name == "bnExitSociety")
            {
                List<StructGuildMemberInfo> lis = md.MemberResult.Member;
                // The player's own entry is the one whose CharacterId equals MainModel.roleId.
                StructGuildMemberInfo myInfo = lis.Find((m) => { return m.CharacterId == mvcCharge.fetchModel<MainModel>().roleId; });
                // Job 2 with other members left only shows a popup and sends nothing. Job 2 as the
                // only member, and any other job, each ask for confirmation with their own text,
                // and both lead to _onsureQuit.
                if (myInfo.GuildJob == 2 && md.MemberResult.Member.Count > 1)
                {
                    PopUpTextManager.getInstance().add("盟主退盟前，请禅让盟主职位");
                }
                else if (myInfo.GuildJob == 2 && md.MemberResult.Member.Count == 1)
                {
                    MsgBox.ask("你确定要解散血盟吗？", "温馨提示", _onsureQuit);
                }
                else
                {
                    MsgBox.ask("你确定要退出血盟吗？", "温馨提示", _onsureQuit);
                }
            }
        }

        private void _onsureQuit(int button, object objParams)
        {
            // Only the OK button sends the exit request; any other button leaves the window open.
            if (button == MsgBox.ASK_OK)
            {
                md.request_MsgExitGuildData();
                hide();
            }
        }
    }

}
