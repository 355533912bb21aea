/*
 * Tests the guild through its windows, as a player would, with clicks, typing and waits on
 * TestGame. The internal static helpers (model, open, toast, createGuild) are shared with
 * GuildFightTests. Where another member must act, OtherPlayer opens its own TCP connection with a
 * new account. It writes framed requests by command number and reads replies or pushes until the
 * one it wants arrives. Each test starts and enters the game anew, and each OtherPlayer is closed
 * by its using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using game.modules.sociaty.model;
using game.modules.sociaty.views;
using game.modules.sociaty.views.comps;
using game.modules.task.models.vo;
using game.service.data;
using teltabex.commands;
using teltabex.mvc;
using teltabex.vo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The guild from the guild window, as a player would, against the stand-in server; a second
    /// player on a plain connection (OtherPlayer) acts where another member does.
    /// </summary>
    [Collection("Engine")]
    public class GuildTests : IDisposable
    {
        public GuildTests()
        {
            TestGame.start();
            TestGame.enterGame();
        }

        public void Dispose()
        {
            TestGame.stop();
        }

        /// <summary>
        /// Fetched from MVCCharge on every access, so it always reflects the model of the running
        /// engine.
        /// </summary>
        internal static SociatyModel model
        {
            get { return MVCCharge.Instance.fetchModel<SociatyModel>(); }
        }

        /// <summary>
        /// Opens a window by name through OpenWindowCommand, passing no data.
        /// </summary>
        internal static void open(string view)
        {
            MVCCharge.Instance.sendCommand<OpenWindowCommand>(new WindowVO(view, null));
        }

        internal static string toast
        {
            // The text of the label on the PopUpText object, which holds the most recent toast.
            get { return GameObject.Find("PopUpText").GetComponent<UILabel>().text; }
        }

        /// <summary>
        /// From the guild window: a new guild of that name, until the window shows it.
        /// </summary>
        internal static void createGuild(string name)
        {
            // Opens the guild window, creates the guild, and returns only once the window has
            // switched to the member view.
            open("SociatyWindow");
            TestGame.click("SociatyWindow", "mainInfoOut/bnCreateSocity");
            TestGame.type("CreateSociatyWindow", "inputName", name);
            TestGame.click("CreateSociatyWindow", "bnCreate");
            TestGame.pump(() => TestGame.view<SociatyWindow>("SociatyWindow").mainInfo.visible);
        }

        /// <summary>
        /// Waits for a message box, checks its text and dismisses it with OK so the flow can go on.
        /// </summary>
        private static void expectAlert(string msg)
        {
            TestGame.pump(() => TestGame.msgBox != null);
            Assert.Equal(msg, TestGame.msgBox.txtMsg.text);
            TestGame.click("MsgBoxUI", "bnOK");
        }

        [Fact]
        public void CreateGuildRefusesAnEmptyNameThenShowsTheGuild()
        {
            open("SociatyWindow");
            SociatyWindow window = TestGame.view<SociatyWindow>("SociatyWindow");
            // A new role has no guild, so once societyInfo loads the window shows the outside
            // view.
            TestGame.pump(() => model.societyInfo != null);
            Assert.True(window.mainInfoOut.visible);
            Assert.False(window.mainInfo.visible);
            TestGame.click("SociatyWindow", "mainInfoOut/bnCreateSocity");
            // A name of one space is refused with the same alert as an empty one.
            TestGame.type("CreateSociatyWindow", "inputName", " ");
            TestGame.click("CreateSociatyWindow", "bnCreate");
            expectAlert("请输入血盟名称");

            TestGame.type("CreateSociatyWindow", "inputName", "星辰");
            TestGame.click("CreateSociatyWindow", "bnCreate");
            TestGame.pump(() => window.mainInfo.visible);
            Assert.False(TestGame.shown("CreateSociatyWindow"));
            Assert.Equal("星辰", window.mainInfo.txtName.text);
            Assert.Equal("1/10", window.mainInfo.txtMembers.text);
            // The creator holds job 2, the only job the job matrix lets promote.
            Assert.Equal(2, model.societyInfo.MemberJob);
        }

        [Fact]
        public void GuildListPagesSearchesAppliesAndCancels()
        {
            open("SociatyWindow");
            TestGame.click("SociatyWindow", "mainInfoOut/bnJoinSocity");
            SociatyJoinWindow window = TestGame.view<SociatyJoinWindow>("SociatyJoinWindow");
            TestGame.pump(() => model.GuildList != null);
            // The guild list pages hold 4 guilds on page 1 and 2 on page 2.
            Assert.Equal(4, window.list.numItems);
            Assert.Equal("1", window.txtPage.text);
            TestGame.click("SociatyJoinWindow", "bnNext");
            TestGame.pump(() => model.GuildList.GuildPageIndex == 2);
            Assert.Equal(2, window.list.numItems);

            // Re-reads item 0 on every call, since the list may hand out new cells after each
            // reply.
            Func<SociatyJoinCell> cell = () => (SociatyJoinCell)window.list.items[0];
            TestGame.click("SociatyJoinWindow", "list/item0/bnJoin");
            TestGame.pump(() => model.myRequestedSociaties.Count == 1);
            Assert.Equal(1002, model.myRequestedSociaties[0].GuildId);
            // After applying, the cell shows bnJoin1 with its cancel button in place of bnJoin,
            // and cancelling restores bnJoin.
            Assert.True(cell().getChildObjectByName("bnJoin1").activeSelf);
            TestGame.click("SociatyJoinWindow", "list/item0/bnJoin1/bnCancel");
            TestGame.pump(() => model.myRequestedSociaties.Count == 0);
            Assert.True(cell().getChildObjectByName("bnJoin").activeSelf);

            // Searching by id 1003 gives one result; searching 999 finds nothing and raises an
            // alert.
            TestGame.type("SociatyJoinWindow", "inputSearch", "1003");
            TestGame.click("SociatyJoinWindow", "bnSearch");
            TestGame.pump(() => model.SearchGuildList != null);
            Assert.Equal(1, window.list.numItems);
            Assert.Equal("人数5/20", cell().txtMemberCount.text);
            TestGame.type("SociatyJoinWindow", "inputSearch", "999");
            TestGame.click("SociatyJoinWindow", "bnSearch");
            expectAlert("没有找到该血盟");
        }

        /// <summary>
        /// The other player leads a new guild, 远方, and the player applies to it from the join window; the
        /// player's character id, as the leader's request list shows it.
        /// </summary>
        private static int applyToTheGuildOf(OtherPlayer other)
        {
            // The other player creates its guild over its own connection (5101) and must get
            // "TRUE" before the player searches for it.
            other.send(5101, new MsgCreateGuildData { CharacterId = other.id, GuildName = "远方" });
            Assert.Equal("TRUE", other.read<MsgCreateGuildResult>(5101).Result);
            open("SociatyWindow");
            TestGame.click("SociatyWindow", "mainInfoOut/bnJoinSocity");
            // Searches by 1007, taken here as the id of the guild just created.
            TestGame.type("SociatyJoinWindow", "inputSearch", "1007");
            TestGame.click("SociatyJoinWindow", "bnSearch");
            TestGame.pump(() => model.SearchGuildList != null);
            TestGame.click("SociatyJoinWindow", "list/item0/bnJoin");
            // The application reaches the leader as a 5115 push, whose first request carries the
            // player's character id.
            return other.read<MsgSyncGuildRequestResult>(5115).RequestInfo[0].ChaId;
        }

        [Fact]
        public void AnotherLeaderAcceptsThenPutsThePlayerOut()
        {
            using (OtherPlayer other = new OtherPlayer())
            {
                int me = applyToTheGuildOf(other);

                // OperateCode 1 accepts: the player's window switches to the guild view and the
                // join window closes.
                other.send(5117, new MsgOperateJoinGuildData { CharacterId = other.id, OperateChaId = me, OperateCode = 1 });
                SociatyWindow window = TestGame.view<SociatyWindow>("SociatyWindow");
                TestGame.pump(() => window.mainInfo.visible);
                Assert.Equal("远方", window.mainInfo.txtName.text);
                Assert.False(TestGame.shown("SociatyJoinWindow"));

                // Putting the player out (5108) sends the window back to the outside view with
                // GuildId 0.
                other.send(5108, new MsgOutGuildMemberData { CharacterId = other.id, OperateChaId = me });
                TestGame.pump(() => window.mainInfoOut.visible);
                Assert.Equal(0, model.societyInfo.GuildId);
            }
        }

        [Fact]
        public void ARefusalReachesALaterSessionThatHasNotListedTheGuilds()
        {
            using (OtherPlayer other = new OtherPlayer())
            {
                int me = applyToTheGuildOf(other);

                // Boots and logs in again, so the new session has never opened the join window
                // when the refusal (OperateCode 0) arrives.
                TestGame.boot();
                TestGame.type("LoginWindow", "txtPass", "secret");
                TestGame.click("LoginWindow", "bnOK");
                TestGame.pump(() => TestGame.entered);
                StringWriter log = new ConsoleLog(), errors = new ConsoleLog();
                TextWriter console = Console.Out, error = Console.Error;
                // Both streams are captured; the refusal must raise its toast and write nothing to
                // Console.Error.
                Console.SetOut(log);
                Console.SetError(errors);
                try
                {
                    other.send(5117, new MsgOperateJoinGuildData { CharacterId = other.id, OperateChaId = me, OperateCode = 0 });
                    TestGame.pump(() => log.ToString().Contains("[toast] 申请公会被拒绝"));
                }
                finally
                {
                    Console.SetOut(console);
                    Console.SetError(error);
                }
                Assert.Equal("", errors.ToString());
            }
        }

        [Fact]
        public void RankingListsGuildsByRankWithMedals()
        {
            createGuild("星辰");
            TestGame.click("SociatyWindow", "mainFunctions/bnRank");
            SociatyListView window = TestGame.view<SociatyListView>("SociatyListView");
            // Seven guilds are ranked 1 to 7 in order; the first row shows a medal sprite and the
            // fourth shows its number as text.
            TestGame.pump(() => window.list.numItems == 7);
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(i + 1, model.mGuildRankingList[i].GuildRanking);
            }
            Assert.Equal("com_DiYiMing", window.list.items[0].getChildComponentByName<UISprite>("paiming0").spriteName);
            Assert.Equal("4", window.list.items[3].getChildComponentByName<UILabel>("paiming1").text);
        }

        [Fact]
        public void SignInClearsTheBadgeAndRaisesTheContribution()
        {
            createGuild("星辰");
            // A new guild needs a sign-in, and that alone lights the badge.
            Assert.True(model.needSignIn);
            Assert.True(model.notice);
            TestGame.click("SociatyWindow", "mainFunctions/bnSignIn");
            // Signing in sets the flag to 1 and the contribution to 10, which clears the badge; a
            // second press only toasts.
            TestGame.pump(() => model.societyInfo.GuildSignInFlg == 1 && model.ContributionValue == 10);
            Assert.False(model.notice);
            TestGame.click("SociatyWindow", "mainFunctions/bnSignIn");
            TestGame.pump(() => toast == "今天已经签到过了");
        }

        [Fact]
        public void LeaderSavesTheNotice()
        {
            createGuild("星辰");
            TestGame.click("SociatyWindow", "mainInfo/txtNotice");
            TestGame.type("SociatyNoticeWindow", "inputNotice", "今晚八点血盟战");
            TestGame.click("SociatyNoticeWindow", "bnSave");
            // The saved notice comes back in the model and is shown in the guild window.
            TestGame.pump(() => model.societyInfo.GuildNotice == "今晚八点血盟战");
            Assert.Equal("今晚八点血盟战", TestGame.view<SociatyWindow>("SociatyWindow").mainInfo.txtNotice.text);
        }

        [Fact]
        public void RequestsMembersJobsAndPuttingOut()
        {
            createGuild("星辰");
            using (OtherPlayer other = new OtherPlayer())
            {
                // The other player applies (5104); the request alone sets hasRequests and the
                // badge.
                other.send(5104, new MsgJoinGuildData { CharacterId = other.id, GuildId = model.societyInfo.GuildId });
                TestGame.pump(() => model.hasRequests);
                Assert.True(model.notice);
                TestGame.click("SociatyWindow", "mainFunctions/bnRequestList");
                SociatyRequestListWindow requests = TestGame.view<SociatyRequestListWindow>("SociatyRequestListWindow");
                Assert.Equal(1, requests.list.numItems);
                TestGame.click("SociatyRequestListWindow", "list/item0/bnAgree");
                // Agreeing answers the applicant with 5116 result 1; putting a member out later
                // sends result 3.
                Assert.Equal(1, other.read<MsgSyncGuildRequestBackResult>(5116).RequestResult);
                TestGame.pump(() => !model.hasRequests);

                TestGame.click("SociatyWindow", "mainFunctions/bnMembers");
                SocietyMemberWindow members = TestGame.view<SocietyMemberWindow>("SocietyMemberWindow");
                TestGame.pump(() => members.list.numItems == 2);
                SocietyMemberCell cell = (SocietyMemberCell)members.list.items[1];
                // The leader, at index 0 with job 2, has no kick button on its own row; the new
                // member's row can be promoted and kicked but not demoted.
                Assert.Equal(2, model.MemberResult.Member[0].GuildJob);
                Assert.False(((SocietyMemberCell)members.list.items[0]).bnKick.visible);
                Assert.True(cell.bnPromote.visible && !cell.bnDemote.visible && cell.bnKick.visible);

                TestGame.click("SocietyMemberWindow", "bnExitSociety");
                // A leader may not leave while others remain: a toast is shown and no message box
                // opens.
                TestGame.pump(() => toast == "盟主退盟前，请禅让盟主职位");
                Assert.Null(TestGame.msgBox);

                TestGame.click("SocietyMemberWindow", "list/item1/bnPromote");
                // Promotion raises the member to job 1, which makes demotion available.
                TestGame.pump(() => model.MemberResult.Member.Find(m => m.CharacterId == other.id).GuildJob == 1);
                Assert.True(((SocietyMemberCell)members.list.items[1]).bnDemote.visible);
                TestGame.click("SocietyMemberWindow", "list/item1/bnKick");
                Assert.Equal(3, other.read<MsgSyncGuildRequestBackResult>(5116).RequestResult);
                TestGame.pump(() => model.MemberResult.Member.Count == 1);

                // With only the leader left, leaving asks to disband the guild.
                TestGame.click("SocietyMemberWindow", "bnExitSociety");
                TestGame.pump(() => TestGame.msgBox != null);
                Assert.Equal("你确定要解散血盟吗？", TestGame.msgBox.txtMsg.text);
                TestGame.click("MsgBoxUI", "bnOK");
                TestGame.pump(() => TestGame.view<SociatyWindow>("SociatyWindow").mainInfoOut.visible);
            }
        }

        [Fact]
        public void FeastsOpenJoinAndTheNewFeastPush()
        {
            createGuild("星辰");
            using (OtherPlayer other = new OtherPlayer())
            {
                other.send(5104, new MsgJoinGuildData { CharacterId = other.id, GuildId = model.societyInfo.GuildId });
                TestGame.pump(() => model.hasRequests);
                // The application is accepted through the model, and the 5116 answer is read so it
                // is taken off the other player's stream.
                model.request_MsgOperateJoinGuildData(other.id, 1);
                other.read<MsgSyncGuildRequestBackResult>(5116);

                TestGame.click("SociatyWindow", "mainFunctions/bnPart");
                SociatyFeastWindow window = TestGame.view<SociatyFeastWindow>("SociatyFeastWindow");
                // Opening a type-2 feast lists it as the player's own and pushes 5118 to the
                // member; the player's own feast does not set hasDinner.
                TestGame.click("SociatyFeastWindow", "bnOpen2");
                TestGame.pump(() => model.GuildDinnerInfo != null && model.GuildDinnerInfo.GuildDinner.Count == 1 && window.list.items[0].data != null);
                Assert.Equal("我的宴会", ((SociatyFeastCell)window.list.items[0]).txtType.text);
                Assert.Equal(new List<string> { "贡献30", "银币5000", "银币袋x1", "血盟经验150" }, model.getOpenDinnerRewardsDesc(2));
                Assert.Equal(2, other.read<MsgSyncGuildNewDinnerResult>(5118).NewDinner.DinnerType);
                Assert.False(model.hasDinner);

                // A feast opened by the member sets hasDinner; joining it clears the flag and
                // marks the row as joined.
                other.send(5111, new MsgOpenGuildDinnerData { CharacterId = other.id, GuildType = 1 });
                TestGame.pump(() => model.hasDinner && window.list.numItems == 2 && window.list.items[1].data != null);
                TestGame.click("SociatyFeastWindow", "list/item1/bnJoin");
                TestGame.pump(() => !model.hasDinner);
                TestGame.pump(() => ((SociatyFeastCell)window.list.items[1]).txtType.text == "[00ff00]已参加[-]");

                TestGame.click("SociatyWindow", "mainInfo/bnWeekTasks");
                TestGame.pump(() => TestGame.view<SociatyWeekTaskWindow>("SociatyWeekTaskWindow").txtTasks.text.Contains("任务3"));
                // After these steps the first two weekly tasks have status 2 and the third 0.
                Assert.Equal(new[] { 2, 2, 0 }, model.SociatyTaskList.ConvertAll(t => t.TaskData.TaskStatus).ToArray());
            }
        }

        [Fact]
        public void TheBadgeIsTheOrOfItsSources()
        {
            SociatyModel m = model;
            Assert.False(m.notice);
            // Each setter either turns one badge source on or clears it; the loop shows that each
            // source alone lights the badge and that clearing it turns the badge off.
            List<Action<bool>> sources = new List<Action<bool>>
            {
                on => m.societyInfo = on ? new MsgGetGuildInfoResult { GuildId = 1 } : null,
                on => m.requestedJoinMySociatyUsers = on ? new List<StructGuildRequestInfo> { new StructGuildRequestInfo() } : new List<StructGuildRequestInfo>(),
                on => m.SociatyTaskList = on ? new List<TaskInfoVO> { new TaskInfoVO(new StructTaskInfo { TaskStatus = 1 }) } : null,
                on => m.GuildDinnerInfo = on ? dinnerOf() : null,
                on => m.GuildFightDetailInfo = on ? new StructGuildFightData { FightStart = 1 } : null,
            };
            foreach (Action<bool> source in sources)
            {
                source(true);
                Assert.True(m.notice);
                source(false);
                Assert.False(m.notice);
            }
            // A started fight (FightStart 1) does not light the badge once sociatyFightStart is
            // true.
            sources[4](true);
            m.sociatyFightStart = true;
            Assert.False(m.notice);
        }

        /// <summary>
        /// One feast opened by another role, which counts as a badge source.
        /// </summary>
        private static MsgGetGuildDinnerResult dinnerOf()
        {
            MsgGetGuildDinnerResult r = new MsgGetGuildDinnerResult();
            r.GuildDinner.Add(new StructGuildDinnerInfo { OpenRoleName = "别人" });
            return r;
        }

        [Fact]
        public void JobMatrixLetsOnlyHigherJobsActAndOnlyTheLeaderChangeJobs()
        {
            // Keys are "myJob_targetJob". Kicking needs a higher job; only job 2 promotes, and
            // only a lower target; only job 2 demotes, and only a job-1 target.
            foreach (KeyValuePair<string, SocietyJobStructVO> job in model.dicJobStruct)
            {
                SocietyJobStructVO vo = job.Value;
                Assert.Equal(vo.myJob + "_" + vo.targetJob, job.Key);
                Assert.Equal(vo.myJob > vo.targetJob, vo.canKick);
                Assert.Equal(vo.myJob == 2 && vo.targetJob < 2, vo.canPromote);
                Assert.Equal(vo.myJob == 2 && vo.targetJob == 1, vo.canDemote);
            }
            // Nine entries: three jobs by three.
            Assert.Equal(9, model.dicJobStruct.Count);
        }
    }

    /// <summary>
    /// Another player on a plain connection to the stand-in server: a new account and role, its requests
    /// sent and the replies and pushes read by command.
    /// </summary>
    internal class OtherPlayer : IDisposable
    {
        /// <summary>
        /// Five fixed bytes that start every frame this client sends.
        /// </summary>
        private static readonly byte[] MARKER = { 78, 37, 38, 48, 9 };
        /// <summary>
        /// Connects when the object is built, to the port TestGame exposes.
        /// </summary>
        private readonly TcpClient m_tcp = new TcpClient("127.0.0.1", TestGame.tcpPort);
        public readonly int id;

        public OtherPlayer()
        {
            // A random six-character suffix gives each instance a fresh account; login (101), new
            // role (102) and role login (103) must go in this order, each waiting for its reply.
            string name = "other" + Guid.NewGuid().ToString("N").Substring(0, 6);
            send(101, new MsgLoginData { UserAccount = name, UserPassWord = "secret" });
            int user = read<MsgLoginResult>(101).UserId;
            send(102, new MsgNewPlayerData { UserId = user, NickName = name, Sex = 1, Profession = 1 });
            id = read<MsgNewPlayerResult>(102).CharacterId;
            send(103, new MsgRoleLoginData { CharacterId = id });
            read<MsgRoleLoginResult>(103);
        }

        public void send(int cmd, object msg)
        {
            // Frame: the 5 marker bytes, three big-endian ints (0, body length + 4, command), then
            // the body. For example, a 10-byte body gives a 17-byte head whose length field is 14.
            MemoryStream body = new MemoryStream();
            new GameProtocols().Serialize(body, msg);
            MemoryStream p = new MemoryStream();
            p.Write(MARKER, 0, MARKER.Length);
            foreach (int v in new[] { 0, (int)body.Length + 4, cmd })
            {
                p.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4);
            }
            body.WriteTo(p);
            m_tcp.GetStream().Write(p.ToArray(), 0, (int)p.Length);
        }

        /// <summary>
        /// The next message of that command; the others before it are skipped.
        /// </summary>
        public T read<T>(int cmd)
        {
            // A command that never arrives makes the blocking reads fail after the timeout instead
            // of hanging.
            m_tcp.ReceiveTimeout = 10000;
            while (true)
            {
                byte[] head = take(17);
                // The length field at bytes 9 to 12 counts the command int plus the body, so 4 is
                // taken off: 14 gives a 10-byte body. The command is at bytes 13 to 16.
                byte[] body = take(((head[9] << 24) | (head[10] << 16) | (head[11] << 8) | head[12]) - 4);
                if (((head[13] << 24) | (head[14] << 16) | (head[15] << 8) | head[16]) == cmd)
                {
                    return (T)new GameProtocols().Deserialize(new MemoryStream(body), null, typeof(T));
                }
            }
        }

        private byte[] take(int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0; got < n; )
            {
                // A stream read may return fewer bytes than asked, so it loops; a return of 0
                // means the server closed the connection.
                int r = m_tcp.GetStream().Read(buf, got, n - got);
                Assert.True(r > 0, "connection closed");
                got += r;
            }
            return buf;
        }

        public void Dispose()
        {
            m_tcp.Close();
        }
    }
}
