/*
 * Holds the logged-in role's state and applies the server's role updates for the main module. Most
 * properties read and write through the shared roleInfo record, so it must be assigned before they
 * are used. Setters and socket handlers call updateBinding with a property name so that bound
 * views refresh. _initModel builds the function-level table, fetches the VIP config model and
 * registers one handler per socket command; the handlers copy pushed values into roleInfo or the
 * cached VIPVO. Each request method sends on the same command id its reply arrives on, and dispose
 * stops the speed-check timer before base disposal.
 */
using teltabex.vo;
using teltabex.commands;
using teltabex.assistant.manager;
using teltabex.assistants.ui;

using UnityEngine;
using System;
using System.Collections.Generic;


using game.common.model;
using game.common.utils;
using game.service.data;
using game.service.socket;
using game.service.protocols;
using game.modules.roleModule.model;
using game.modules.platform.model;
using game.modules.mainModule.views.comp;
using game.modules.bag.commands;
using game.modules.config.models;
using game.modules.mainModule.model.vo;
using game.modules.store.views;
using game.modules.store.model;

using game.modules.config.models.dbvo;




namespace game.modules.mainModule.model {
	/// <summary>
	/// 游戏逻辑处理模块。
	/// </summary>
	public class MainModel : BradaVikModel {

        /// <summary>
        /// vip model
        /// </summary>
        ///   
        private VIPVO m_vipVO;
        /// <summary>
        /// Shared role record read by most properties below. Getters that dereference it throw
        /// until it is assigned, while the role socket handlers skip updates while it is null.
        /// </summary>
        public StructCharacterBase roleInfo;
        /// <summary>
        /// Total power is kept here rather than in roleInfo, and only the allPower setter changes
        /// it.
        /// </summary>
        private int m_nAllPower = 0;
        /// <summary>
        /// Purchase count from the last successful buy reply. _buyCoins subtracts it from the VIP
        /// limit and prices purchase number BuyCoinTimes + 1.
        /// </summary>
        public int BuyCoinTimes = 0;
        /// <summary>
        /// Maps a function id to the minimum role level. It is filled once by
        /// _initFunctionOpenLevel and read by checkFunctionIsOpen.
        /// </summary>
        private Dictionary<int, int> m_dicFunLevel;



        /// <summary>
        /// VIP config lookup fetched in _initModel. vipInfo and _onVIPInfo use it to attach the
        /// config row for a VIP level.
        /// </summary>
        private CvipDBModel m_vipDB;
        /// <summary>
        /// Last recharge record the server accepted; failed replies leave it unchanged.
        /// </summary>
        public MsgGetPayRecorderResult rechargeInfo;

        /// <summary>
        /// Speed-check timer, created by _startCheckFps and disposed in dispose.
        /// </summary>
        private WTimer m_timerFps;
        /// <summary>
        /// Server time at the previous speed check; each tick measures from it.
        /// </summary>
        private int m_nLastCheckFpsTime = 0;

        public MainModel() {
            
        }

        public VIPVO vipInfo { 
            get {
                // Built lazily from roleInfo on first read. Once it exists, only _onVIPInfo
                // changes it, so later edits to roleInfo don't reach it. If a VIP push arrives
                // first, the push fills it and this branch is skipped.
                if (m_vipVO == null) {
                    m_vipVO = new VIPVO();
                    m_vipVO.BuyCoinTimes = roleInfo.BuyCoinTimes;
                    m_vipVO.FastFightTimes = roleInfo.FastFightTimes;
                    m_vipVO.Level = roleInfo.VipLevel;
                    m_vipVO.MaxExp = roleInfo.VipMaxExp;
                    m_vipVO.Exp = roleInfo.VipExp;
                    m_vipVO.cdata = m_vipDB.getCvipVO(m_vipVO.Level);
                }

                return m_vipVO;
            }
        }

        public int lastFreeExtractGhostTime {
            get {
                return roleInfo.PetFreeRxtractTime;
            }
            // Writes through to roleInfo and notifies binders under this property's name.
            set{
                roleInfo.PetFreeRxtractTime = value;
                updateBinding("lastFreeExtractGhostTime");
            }
        }

        public int petExtractTimes {
            get {
                return roleInfo.PetExtractTimes;
            }
            set {
                roleInfo.PetExtractTimes = value;
            }
        }

        /// <summary>
        /// 冥想等级
        /// </summary>
        /// <value>The cy level.</value>
        public int cyLevel {
            get {
                return roleInfo.CyLevel;
            }
            set {
                roleInfo.CyLevel = value;
                updateBinding("cyLevel");
            }
        }

        public int fightBossTimes {
            get { return roleInfo.FightBossTimes; }
            set {
                roleInfo.FightBossTimes = value;
                updateBinding("fightBossTimes");
            }
        }

        public int roleId {
            get {
                return roleInfo.CharacterId;
            }
        }

        public int arenaPoint {
            get {
                return roleInfo.AthleticPoint;
            }
        }

        /// <summary>
        /// 经验
        /// </summary>
        /// <value>The exp.</value>
        public int exp {
            get {
                if (roleInfo.Level >= 120) {
                    //满级时候经验清0
                    return 0;
                }
                return roleInfo.Exp;
            }
        }

        /// <summary>
        /// 距离升级最大经验
        /// </summary>
        /// <value>The max exp.</value>
        public int maxExp {
            get {
                // At level 120 this and exp both read 0.
                if (roleInfo.Level == 120) {
                    return 0;
                }
                return roleInfo.MaxExp;
            }
        }

        public int level {
            get {
                return roleInfo.Level;
            }
        }

        public string nickName {
            get { return roleInfo.NickName; }
        }

        public int yuanBao {
            get {
                return roleInfo.YuanBao;
            }
        }

        public int petSoul {
            get {
                return roleInfo.PetSoul;
            }
        }

        public int coin {
            get {
                return roleInfo.Coin;
            }
        }

        public string coinShort {
            get {
                return Utils.getShortNumber(coin);
            }
        }

        public int power {
            get {
                return roleInfo.FightPower;
            }
        }

        public int allPower {
            get { 
                return m_nAllPower;
            }
            // The only writer of m_nAllPower; it raises the allPower binding.
            set {
                m_nAllPower = value;
                updateBinding("allPower");
            }
        }

        public int wingSkinId {
            get {
                return roleInfo.WingSkin;
            }
            set {
                roleInfo.WingSkin = value;
                updateBinding("wingSkinId");
            }
        }

        #region implement abstract members of WModel
        /// <summary>
        /// The level table and m_vipDB are set before any handler is registered, so _onVIPInfo and
        /// checkFunctionIsOpen find them ready. PlayerPrefs.GetInt returns 0 when the "mainCity"
        /// key has never been saved.
        /// </summary>
        protected override void _initModel() {
            base._initModel();
            _initFunctionOpenLevel();
            m_vipDB = mvcCharge.fetchModel<CvipDBModel>();

            // 角色部分
            addSocketCallBack(SocketCommands.ROLE_LEVEL, _onRoleLevelInfo);			// 角色等级
            addSocketCallBack(SocketCommands.ROLE_COIN, _onRoleCoin);					// 角色钱币
            addSocketCallBack(SocketCommands.ROLE_POWER, _onRolePower);				// 角色战斗力
            addSocketCallBack(SocketCommands.ROLE_GOLD, _onRoleGold);					// 角色元宝
            addSocketCallBack(SocketCommands.ROLE_PETSOUL, _onRolePetSoul);			// 角色手镯
            addSocketCallBack(SocketCommands.ROLE_EXP, _onRoleExpInfo);               // 角色经验
            addSocketCallBack(SocketCommands.SYNC_ARENA_POINT, _onRoleArenaPoint);       // 角色竞技点

            // 购买银币
            addSocketCallBack(SocketCommands.BUY_COIN_DATA, _MsgBuyCoinResult);

			//CDKey
			addSocketCallBack (SocketCommands.EXCHANGE_CDKEY, _onExchangeCDKey);

            // VIP_INFO only receives VIP pushes; RECHARG is also the id requestGetRechargeInfo sends on.
            addSocketCallBack(SocketCommands.VIP_INFO, _onVIPInfo);
            addSocketCallBack(SocketCommands.RECHARG, _onRecharge);
            //初始化状态
            MainCityPart.setInitState(PlayerPrefs.GetInt("mainCity"));
        }

        /// <summary>
        /// Keys are function ids and values are the role level that unlocks each one.
        /// Dictionary.Add throws on a repeated key, so the GodMonster id must differ from every
        /// literal key here.
        /// </summary>
        private void _initFunctionOpenLevel() {
            m_dicFunLevel = new Dictionary<int, int>();
            m_dicFunLevel.Add(6, 1);
            m_dicFunLevel.Add(10, 1);
            m_dicFunLevel.Add(29, 1);
            m_dicFunLevel.Add(24, 1);
            m_dicFunLevel.Add(13, 1);
            m_dicFunLevel.Add(20, 1);
            m_dicFunLevel.Add(28, 4);
            m_dicFunLevel.Add(7, 6);
            m_dicFunLevel.Add(26, 6);
            m_dicFunLevel.Add(25, 6);
            m_dicFunLevel.Add(30, 8);
            m_dicFunLevel.Add(23, 12);
            m_dicFunLevel.Add(31, 14);
            m_dicFunLevel.Add(12, 15);
            m_dicFunLevel.Add(8, 16);
            m_dicFunLevel.Add(32, 17);
            m_dicFunLevel.Add(19, 18);
            m_dicFunLevel.Add(14, 19);
            m_dicFunLevel.Add(16, 20);
            m_dicFunLevel.Add(22, 22);
            m_dicFunLevel.Add(17, 27);
            m_dicFunLevel.Add(18, 30);
            m_dicFunLevel.Add(15, 34);
            m_dicFunLevel.Add((int)game.common.consts.ePlatBottomFunID.GodMonster, 34);
            m_dicFunLevel.Add(33, 37);
        }

        /// <summary>
        /// 检测游戏运行速度异常
        /// </summary>
        private void _startCheckFps() {
            // Each tick runs _checkFps. The baseline is taken now, so the first tick measures from
            // the moment the timer starts.
            WTimerCallBack call = new WTimerCallBack();
            call.onRunning = _checkFps;
            m_nLastCheckFpsTime = ServerTime.getServerTime();
            
            // 2000 ms delay; repeat count 0 ticks until stopped, and true starts the timer at once.
            m_timerFps = WTimerManager.Instance.createTimer(1000 * 2, 0, true, call);
        }

        /// <summary>
        /// Flags the game as running too fast when less server time has passed between ticks than
        /// the timer delay divided by 1000. With the 2000 ms delay the threshold is 2: a previous
        /// time of 100 and a current time of 101 gives 1 &lt; 2, so the alert opens. The baseline
        /// is updated on every tick, whether or not the alert opens.
        /// </summary>
        private void _checkFps(object para) {
            int nCurTime = ServerTime.getServerTime();
            int nOffTime = nCurTime - m_nLastCheckFpsTime;
            if (nOffTime < m_timerFps.delay / 1000) {
                MsgBox.alert("[ff0000]检测到游戏运行速度异常过快，请退出游戏重新进入！[-]", "[ff0000]警告[-]", _decideQuit);
            }

            m_nLastCheckFpsTime = nCurTime;
        }

        /// <summary>
        /// Quits the application whichever button closed the alert.
        /// </summary>
        private void _decideQuit(int button, System.Object objParams) {
            Application.Quit();
        }


        public void requestGetRechargeInfo() {
            MsgGetPayRecorderData msgReq = new MsgGetPayRecorderData();
            msgReq.CharacterId = roleInfo.CharacterId;
            sendSocket(SocketCommands.RECHARG, msgReq);
        }

        /// <summary>
        /// Stores the reply and raises rechargeInfo only when Result is exactly "TRUE"; otherwise
        /// it pops the server's ResultInfo text.
        /// </summary>
        private void _onRecharge(SocketReceivedCommandCell cell) {
            MsgGetPayRecorderResult rsp = cell.getData<MsgGetPayRecorderResult>();
            if (rsp.Result == "TRUE") {
                rechargeInfo = rsp;
                updateBinding("rechargeInfo");
            } else {
                PopUpTextManager.getInstance().add(rsp.ResultInfo);
            }
        }

        /// <summary>
        /// Only the exact string "False" stops the update. The VIPVO is created if needed and
        /// overwritten field by field, so a push that arrives before the first vipInfo read also
        /// keeps vipInfo from rebuilding it from roleInfo.
        /// </summary>
        private void _onVIPInfo(SocketReceivedCommandCell cell) {
            MsgSyncVipExpResult rsp = cell.getData<MsgSyncVipExpResult>();
            if (rsp.Result == "False") {
                return;
            }

            if (m_vipVO == null) {
                m_vipVO = new VIPVO();
            }

            m_vipVO.BuyCoinTimes = rsp.BuyCoinTimes;
            m_vipVO.FastFightTimes = rsp.FastFightTimes;
            m_vipVO.Level = rsp.Level;
            m_vipVO.Exp = rsp.Exp;
            m_vipVO.MaxExp = rsp.MaxExp;
            m_vipVO.cdata = m_vipDB.getCvipVO(rsp.Level);

            updateBinding("vipInfo");
        }

        /// <summary>
        /// 领取CDkey返回
        /// </summary>
        /// <param name="cell">Cell.</param>
        private void _onExchangeCDKey(SocketReceivedCommandCell cell){
			MsgConvertCDKeyResult rsp = cell.getData<MsgConvertCDKeyResult> ();
			// Only an exact "FALSE" shows the server's message; any other Result is reported as a
			// successful claim.
			if (rsp.Result == "FALSE") {
				PopUpTextManager.getInstance().add(rsp.ResultMsg);
			} else {
                PopUpTextManager.getInstance().add("领取成功，请打开邮件查收！");
			}
		}


        private void _onRoleArenaPoint(SocketReceivedCommandCell cell) {
            // Pushes that arrive before roleInfo is assigned are dropped. The same guard opens
            // each role handler below.
            if (roleInfo == null) {
                return;
            }

            MsgSyncAthleticPointResult rsp = cell.getData<MsgSyncAthleticPointResult>();
            roleInfo.AthleticPoint = rsp.AthleticPoint;

            updateBinding("arenaPoint");
        }

        /// <summary>
        /// socket 返回角色金币更新
        /// </summary>
        /// <param name="comm"></param>
        private void _onRoleGold(SocketReceivedCommandCell cell) {
            if (roleInfo == null) {
                return;
            }
            MsgSyncRoleGoldResult rsp = cell.getData<MsgSyncRoleGoldResult>();
            roleInfo.YuanBao = rsp.Gold;
            updateBinding("yuanBao");
        }
        private void _onRolePetSoul(SocketReceivedCommandCell cell) {
            if (roleInfo == null) {
                return;
            }
            MsgSyncPetSoulResult rsp = cell.getData<MsgSyncPetSoulResult>();
            roleInfo.PetSoul = rsp.PetSoul;
            updateBinding("petSoul");
        }
        /// <summary>
        /// 角色战斗力更新
        /// </summary>
        /// <param name="comm"></param>
        private void _onRolePower(SocketReceivedCommandCell cell) {
            if (roleInfo == null) {
                return;
            }
            MsgSyncRoleFightPowerResult rsp = cell.getData<MsgSyncRoleFightPowerResult>();
            this.roleInfo.FightPower = rsp.FightPower;
            updateBinding("power");
        }
        /// <summary>
        /// socket 返回角色银币(背包中银币)更新
        /// </summary>
        /// <param name="comm"></param>
        private void _onRoleCoin(SocketReceivedCommandCell cell) {
            if (roleInfo == null) {
                return;
            }
            MsgSyncRoleCoinResult rsp = cell.getData<MsgSyncRoleCoinResult>();
            roleInfo.Coin = rsp.Coin;
            updateBinding("coin");
        }

        private void _onRoleLevelInfo(SocketReceivedCommandCell cell) {
            if (roleInfo == null) {
                return;
            }
            MsgSyncRoleLevelResult rsp = cell.getData<MsgSyncRoleLevelResult>();
            roleInfo.Level = rsp.Level;
            updateBinding("level");

            //拉取其他角色信息
            mvcCharge.fetchModel<RoleModel>().requestAllRolesInfo();
        }

        /// <summary>
        /// Updates both exp and maxExp but raises only the exp binding.
        /// </summary>
        private void _onRoleExpInfo(SocketReceivedCommandCell cell) {
            if (roleInfo == null) {
                return;
            }
            MsgSyncRoleExpResult rsp = cell.getData<MsgSyncRoleExpResult>();
            roleInfo.Exp = rsp.Exp;
            roleInfo.MaxExp = rsp.MaxExp;
            updateBinding("exp");
        }

        /// <summary>
        /// Sends the buy request for roleId; the result comes back through _MsgBuyCoinResult.
        /// </summary>
        public void request_MsgBuyCoinData()
        {
            MsgBuyCoinData data = new MsgBuyCoinData();
            data.CharacterId = roleId;
            sendSocket(SocketCommands.BUY_COIN_DATA, data);
        }

        /// <summary>
        /// On "TRUE" it pops the coin gain and stores the new purchase count; any other Result pops
        /// ResultMsg instead.
        /// </summary>
        private void _MsgBuyCoinResult(SocketCommandCell cell) {
            MsgBuyCoinResult rsp = cell.getData<MsgBuyCoinResult>();
            if (rsp.Result == "TRUE"){
                PopUpTextManager.getInstance().add("银币增加：" + rsp.BuyGetCoin);
                BuyCoinTimes = rsp.BuyCoinTimes;
            }else{
                PopUpTextManager.getInstance().add("[FF2F2F]"+ rsp.ResultMsg + "[-]");
            }
        }

        /// <summary>
        /// 进行批量购买银币
        /// </summary>
        private void _buyCoins() {
            //使用Data构建私用函数优化代码，显示内容和购买银币挂钩
            ExpendGoldTipWindow.Data data = new ExpendGoldTipWindow.Data();
            // The text is built inside this delegate, so level, BuyCoinTimes and the VIP limit are
            // read when the window calls it, not when _buyCoins runs.
            data.mContentFun = () =>
            {
                CSystemConfigVO item = mvcCharge.fetchModel<StoreModel>().GetExpendTimesInfo(3);//得到货币库中的信息
                // Coins per purchase grow with level: at level 10, (10 - 1) * 1500 + 20000 =
                // 33500.
                int coins = (level - 1) * 1500 + 20000;//根据等级得到的现在银币
                // Remaining purchases are the VIP row's buyMoney minus purchases used, so a limit
                // of 10 with BuyCoinTimes 3 shows 7. The limit is read at roleInfo.VipLevel, while
                // the text shows vipInfo.Level.
                int maxTimes = mvcCharge.fetchModel<CvipDBModel>().getCvipVO(roleInfo.VipLevel).buyMoney - BuyCoinTimes;
                // The cost is looked up for the next purchase, number BuyCoinTimes + 1.
                string nextMoonyhasUseYuanBao = mvcCharge.fetchModel<StoreModel>().GetExpendDicToString(3, BuyCoinTimes + 1);//根据基础配置得出花费元宝
                string word = string.Format("购买[ff9812]{0}[-]银币需消耗[ff9812]{1}[-]\n你确定要购买[ff9812]{2}[-]银币?\n\n你当前的VIP等级是[ff9812]{4}[-]，今日还可购买[ff9812]{3}[-]次",
                    coins, nextMoonyhasUseYuanBao, coins, maxTimes, vipInfo.Level);
                return word;
            };
            data.mSureFunl = () =>
            {
                request_MsgBuyCoinData();//购买银币
            };
            data.rememberkey = ExpendGoldTipWindow.DataType.Buy_Coin;
            // Confirming calls request_MsgBuyCoinData, and rememberkey tags the window with the
            // coin-buying type.
            this.sendCommand<OpenWindowCommand>(new WindowVO("ExpendGoldTipWindow", data));
        }

        public string getRoleIcon() {
            return getRoleIcon(roleInfo.Profession, roleInfo.Sex);
        }

        /// <summary>
        /// Builds an icon name from profession and sex: DAOSHI with sex 1 gives "daoshi_nans". Any
        /// profession other than ZHANSHI and DAOSHI falls through to "fashi_", and any sex other
        /// than 1 gets "nvs".
        /// </summary>
        public string getRoleIcon(int prof, int sex) {
            string strPixFix = "";
            switch(prof){
                case (int)game.common.consts.ePlatformRole.ZHANSHI:
                    strPixFix = "zhanshi_";
                    break;
                case (int)game.common.consts.ePlatformRole.DAOSHI:
                    strPixFix = "daoshi_";
                    break;
                default:
                    strPixFix = "fashi_";
                    break;
            }

            if (sex == 1) {
                strPixFix += "nans";
            } else {
                strPixFix += "nvs";
            }

            return strPixFix;
        }

        /// <summary>
        /// 检查角色等级是否开启
        /// </summary>
        /// <returns>0.开启 其他没有开启</returns>
        public int checkFunctionIsOpen(int id) {
            int roleLevel = level;
            //功能开启
            int openLevel = 0;
            m_dicFunLevel.TryGetValue(id,out openLevel);

            if (roleLevel < openLevel) {                
                return openLevel;
            }
            return 0;
        }

		/// <summary>
		/// The reply is handled by _onExchangeCDKey.
		/// </summary>
		public void exchangeCDKey(string strKey){
			MsgConvertCDKeyData data = new MsgConvertCDKeyData ();
			data.CharacterId = roleId;
			data.CDKey = strKey;
			sendSocket (SocketCommands.EXCHANGE_CDKEY, data);
		}
        #endregion
		/// <summary>
		/// Disposes the speed-check timer and clears the field, so a second dispose skips it.
		/// </summary>
		public override void dispose() {
            if (m_timerFps != null) {
                m_timerFps.dispose();
                m_timerFps = null;
            }
			base.dispose ();
		}
	}
}
