/*
 * Drives the login flow end to end through TestGame's UI helpers. It types into the login window,
 * picks a server and creates roles, then checks the results in MainModel, PlayerPrefs and the
 * cached table file under the persistent data path. The constructor starts a fresh game for every
 * test and Dispose stops it. The Engine collection keeps these tests from running in parallel with
 * the other classes that share the MVCCharge singleton and Console. Every wait is TestGame.pump
 * with a condition, and failures are read from TestGame.msgBox or from captured console output.
 */
using System;
using System.IO;
using System.Net.Sockets;
using game.modules.battle.views.scripts;
using game.modules.config.models;
using game.modules.loginModule.models;
using game.modules.loginModule.views;
using game.modules.mainModule.model;
using game.service.data;
using game.service.socket;
using teltabex.mvc;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The login job from the start class to EnterGameCommand against the stand-in server, and its error paths.
    /// </summary>
    [Collection("Engine")]
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per fact, so every test gets its own started game, and
        /// Dispose stops it afterwards even when an assertion failed.
        /// </summary>
        public LoginTests()
        {
            TestGame.start();
        }

        public void Dispose()
        {
            TestGame.stop();
        }

        /// <summary>
        /// Looked up on every access rather than stored, so each read goes through
        /// MVCCharge.Instance as it is at that moment, also after TestGame.boot.
        /// </summary>
        private static MainModel main
        {
            get { return MVCCharge.Instance.fetchModel<MainModel>(); }
        }

        /// <summary>
        /// Only types and clicks without waiting, so each caller pumps for the outcome it expects.
        /// </summary>
        private static void login(string user, string password)
        {
            TestGame.type("LoginWindow", "txtName", user);
            TestGame.type("LoginWindow", "txtPass", password);
            TestGame.click("LoginWindow", "bnOK");
        }

        /// <summary>
        /// Dismissing the box with its OK button after checking it means the next step starts with
        /// the alert closed.
        /// </summary>
        private static void expectAlert(string title, string msg)
        {
            TestGame.pump(() => TestGame.msgBox != null);
            Assert.Equal(title, TestGame.msgBox.txtTitle.text);
            Assert.Equal(msg, TestGame.msgBox.txtMsg.text);
            TestGame.click("MsgBoxUI", "bnOK");
        }

        [Fact]
        public void NewAccountCreatesRoleAndEntersGame()
        {
            // On a fresh start the login window shows the version and the notice window is open
            // before any login.
            LoginWindow window = TestGame.view<LoginWindow>("LoginWindow");
            Assert.Equal("当前版本:1.0.3", window.txtVer.text);
            Assert.StartsWith("欢迎进入测试服", TestGame.view<SystemNoticeWindow>("SystemNoticeWindow").txtNotice.text);
            TestGame.click("LoginWindow", "bnSelectServer");
            // The list entries are addressed by their child name, so item1 is the second entry,
            // and its name then shows in txtServer.
            TestGame.click("LoginServerListWindow", "listServers/item1");
            TestGame.click("LoginServerListWindow", "bnOK");
            Assert.Equal("二区 紫霄殿", window.txtServer.text);

            // A new account goes through role creation inside enterGame; afterwards the name is
            // remembered, the password is stored empty, the chosen server is saved as "2", a
            // ReloginModel exists and exactly one cached table file has been written.
            TestGame.enterGame("alice");

            Assert.Equal("alice", main.roleInfo.NickName);
            Assert.Equal(1, main.roleInfo.Level);
            Assert.Equal("alice", PlayerPrefs.GetString("userName"));
            Assert.Equal("", PlayerPrefs.GetString("passwords"));
            Assert.Equal("2", PlayerPrefs.GetString("lastServer"));
            Assert.True(MVCCharge.Instance.hasModel<ReloginModel>());
            Assert.Single(Directory.GetFiles(Application.persistentDataPath + "/xxtl"));
        }

        [Fact]
        public void KnownAccountEntersStraightWithCachedTables()
        {
            TestGame.enterGame("bob");
            // The cached table file's write time is taken before rebooting, so the second login
            // can prove it did not rewrite the file.
            string db = Directory.GetFiles(Application.persistentDataPath + "/xxtl")[0];
            DateTime written = File.GetLastWriteTimeUtc(db);

            TestGame.boot();
            // After boot the login window comes back with the user name filled in from PlayerPrefs
            // and the password field empty.
            Assert.Equal("bob", TestGame.view<LoginWindow>("LoginWindow").txtName.text);
            Assert.Equal("", TestGame.view<LoginWindow>("LoginWindow").txtPass.value);
            TestGame.type("LoginWindow", "txtPass", "secret");
            TestGame.click("LoginWindow", "bnOK");
            // Waiting for either entering or the role creation window stops the pump as soon as
            // one of them happens, so a known account sent to role creation fails the next
            // assertion.
            TestGame.pump(() => TestGame.entered || MVCCharge.Instance.hasView("CreateRoleWindow"));

            Assert.True(TestGame.entered);
            Assert.Equal("bob", main.roleInfo.NickName);
            // An unchanged write time together with a filled CRoleDBModel collection shows the
            // tables came from the cache.
            Assert.Equal(written, File.GetLastWriteTimeUtc(db));
            Assert.NotNull(MVCCharge.Instance.fetchModel<CRoleDBModel>().getCollection());
        }

        [Fact]
        public void UnreadableCachedTablesAreToldAndTheNextLoginDownloadsThem()
        {
            TestGame.enterGame("gil");
            string db = Directory.GetFiles(Application.persistentDataPath + "/xxtl")[0];
            // Overwrites the cached table file with truncated JSON so that reading it fails on the
            // next login.
            File.WriteAllText(db, "{\"broken");
            TestGame.boot();

            login("gil", "secret");
            TestGame.pump(() => TestGame.msgBox != null);
            // The first login stops with an alert starting with the cache read error text and
            // without the loading window; pressing OK on the login window again then enters the
            // game.
            Assert.StartsWith("读取本地配置缓存出错:", TestGame.msgBox.txtMsg.text);
            Assert.False(TestGame.shown("LoadingWindow"));
            TestGame.click("MsgBoxUI", "bnOK");
            TestGame.click("LoginWindow", "bnOK");
            TestGame.pump(() => TestGame.entered);
        }

        [Fact]
        public void AServerThatCannotBeReachedLeavesTheLoginWindowUsable()
        {
            // Pointing serverForLogin at port 1 makes the connect fail, which must show the
            // link-failure alert and leave the loading window hidden.
            MVCCharge.Instance.fetchModel<LoginModel>().serverForLogin["port"] = 1;
            login("hal", "secret");
            TestGame.pump(() => TestGame.msgBox != null);
            Assert.Equal("链接失败", TestGame.msgBox.txtTitle.text);
            Assert.False(TestGame.shown("LoadingWindow"));

            // a host name is not an address: no link is tried, and the login is told so
            TestGame.boot();
            MVCCharge.Instance.fetchModel<LoginModel>().serverForLogin["ip"] = "localhost";
            // This path raises no alert to wait on, so Console is captured and the test waits for
            // the connection-finished log line ending in False.
            StringWriter log = new ConsoleLog();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            try
            {
                login("hal", "secret");
                TestGame.pump(() => log.ToString().Contains("与游戏服务链接完毕False"));
            }
            finally
            {
                // Restored in finally so that a failing pump does not leave Console redirected for
                // the tests that run after this one.
                Console.SetOut(console);
            }
            Assert.False(TestGame.shown("LoadingWindow"));
            Assert.True(TestGame.shown("LoginWindow"));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // The account is created with one password and then rebooted to the login window, so
            // the next login is against a known account.
            TestGame.enterGame("carl", "right");
            TestGame.boot();

            login("carl", "wrong");

            // A wrong password raises the login-failure alert and keeps the login window, and the
            // game is never entered.
            expectAlert("登录失败！", "密码错误");
            Assert.True(TestGame.shown("LoginWindow"));
            Assert.False(TestGame.entered);
        }

        [Fact]
        public void EmptyOrTakenRoleNameIsRefusedAndTheChosenSexAndProfessionAreMade()
        {
            // A first account takes the role name "dave", so the second account's role creation
            // can run into a name already used.
            TestGame.enterGame("dave");
            TestGame.boot();
            login("erin", "secret");
            TestGame.pump(() => TestGame.shown("CreateRoleWindow"));

            // An empty name and then the taken name are each refused with their own alert before
            // any role is made.
            TestGame.type("CreateRoleWindow", "txtName", "");
            TestGame.click("CreateRoleWindow", "BnStart");
            expectAlert("创建角色失败", "请输入角色名字");
            TestGame.type("CreateRoleWindow", "txtName", "dave");
            TestGame.click("CreateRoleWindow", "BnStart");
            expectAlert("创建角色失败", "该名字已被使用");
            CreateRoleWindow window = TestGame.view<CreateRoleWindow>("CreateRoleWindow");
            // The first sex is selected at the start and the left arrow is hidden, because the
            // carousel starts on its first role.
            Assert.True(window.sex1.value);
            Assert.False(window.bnLeft.visible);
            TestGame.click("CreateRoleWindow", "sex2");
            Assert.False(window.sex1.value);
            // Each drag of -500 moves the role carousel one step: after the first both arrows
            // show, after the second the right arrow hides on the last role.
            TestGame.drag("CreateRoleWindow", "roles", -500);
            Assert.True(window.bnLeft.visible && window.bnRight.visible);
            TestGame.drag("CreateRoleWindow", "roles", -500);
            Assert.False(window.bnRight.visible);
            // BnRandom fills a generated name, so the role is made under a name that is neither
            // empty nor "dave", with the second sex and the last profession shown.
            TestGame.click("CreateRoleWindow", "BnRandom");
            TestGame.click("CreateRoleWindow", "BnStart");
            TestGame.pump(() => TestGame.entered);

            Assert.NotEqual("dave", main.roleInfo.NickName);
            Assert.NotEmpty(main.roleInfo.NickName);
            Assert.Equal(2, main.roleInfo.Sex);
            Assert.Equal(3, main.roleInfo.Profession);
            Assert.Equal(6, main.roleInfo.Figure);
        }

        [Fact]
        public void LoginElsewhereClosesWith905AndReconnectComesBack()
        {
            TestGame.enterGame("fay");
            StructCharacterBase before = main.roleInfo;

            using (Socket other = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                // A second raw socket logs into the same account on the game's TCP port with a
                // packaged login message, which must make the first client show the
                // logged-in-elsewhere alert.
                other.Connect("127.0.0.1", TestGame.tcpPort);
                MsgLoginData data = new MsgLoginData();
                data.UserAccount = "fay";
                data.UserPassWord = "secret";
                other.Send(new SocketSendCommandCell(101, data).packageData);

                TestGame.pump(() => TestGame.msgBox != null);
                Assert.Equal("您的账号已在别处登录", TestGame.msgBox.txtMsg.text);
                TestGame.click("MsgBoxUI", "bnOK");
            }
            // The comparison is by reference: the reconnect is seen once roleInfo is replaced by a
            // new object, which must carry the same CharacterId.
            TestGame.pump(() => main.roleInfo != before);

            Assert.Equal(before.CharacterId, main.roleInfo.CharacterId);
            Assert.False(TestGame.shown("LoadingWindow"));
            // Waiting for a BattleControl result other than the one stored before shows that
            // fights run again after the reconnect.
            MsgFightResult fight = BattleControl.Instance.lastResult;
            TestGame.pump(() => BattleControl.Instance.lastResult != fight);
        }
    }
}
