namespace game.service.protocols
{
	/// <summary>
	/// Socket命令集
	/// </summary>
	public class SocketCommands
	{
		#region 基础命令

		/** 登录 */
		public static int LOGIN = 101;
		/** 创建新角色 */
		public static int CREATE_ROLE = 102;
		/** 角色登录 */
		public static int ROLE_LOGIN = 103;
		/** 战斗结果 */
		public static int BATTLE_RESULT = 4501; //被 3020服务器淘汰, 没有使用
		/** 扫荡 */
		public static int FAST_FIGHT_REPORT = 4502;
		/** 装备信息 */
		public static int EUIPS_INFO = 203;
		/** 神装自动传承 */
		public static int AUTO_INHERIT = 223;
		/** 角色信息 */
		public static int ROLE_INFO = 105;
		/** 关卡信息 */
		public static int MAP_INFO = 4500;
		/** 技能 */
		public static int SKILLS_INFO = 106;
		/** 设置技能列表 */
		public static int SET_SKILLLIST = 107;
		/** 升级技能 */
		public static int SKILL_UPGRADE = 133;
		/** 背包栏 */
		public static int BAG_INFO = 204;
		/** 使用道具 */
		public static int USE_ITEM = 210;
		/** 出售道具 */
		public static int SELL_ITEM = 211;
		public static int UNDRESS_EQUIP = 215;
		/** 强化装备 */
		public static int STRENGTHEN_EQUIP = 212;
		
		public static int ROLE_LEVEL = 112;
		public static int ROLE_POWER = 111;
		public static int ROLE_GOLD = 110;
		public static int ROLE_PETSOUL = 118;
		public static int ROLE_COIN = 109;
		public static int ROLE_EXP = 108;
		public static int BATTLE_SUM_INFO = 4504;//战斗总结界面
		public static int SWITCH_MAP = 4503;//换图
		public static int SET_BATTLE_SETTING=4505;//设置战斗设置
		public static int GET_BATTLE_SETTING=4506;//获取战斗设置

		public static int GET_GHOST_INFO = 701;//灵兽基本信息
		public static int SET_GHOST_FIGHT = 702;//灵兽出战
		public static int GET_GHOSTS_LIST = 703;//灵兽列表
		public static int GHOST_EXTRACT = 704;//灵兽提取
		public static int GHOST_RESOLVE = 705;//分解
		public static int GHOST_COMPOSE_DATA = 706;//灵兽合成数据
		public static int GHOST_CYUP_DATA = 707;//灵兽成长数据
		public static int GHOST_PASSIVITYSKILL_DATA = 708; // 灵兽被动技能
		public static int GHOST_RESERT_PASSIVITYSKILL_DATA = 709; // 灵兽被动技能扦插
		public static int GHOST_INITIATIVESKILL_DATA = 710; // 灵兽主动技能升级
		public static int GET_GHOST_MATRIX = 136;//获取阵位
		public static int ROLE_CYUP_DATA = 137;//获取角色成长信息
		public static int SET_GHOST_MATRIX = 135;//设置阵位
		public static int GHOST_REBORN = 708;//灵兽重生
		public static int EQUIP_WISH = 221;
		public static int GET_XILIAN = 213;
		public static int GET_XILIANREPLACE = 214;
		public static int EQUIP_RONGHE = 216;
		public static int GOD_EAT_DATA = 217; // 使用神装之魄
		public static int GOD_INHERIT_DATA = 218; // 继承神装
		public static int EQUIP_QHCC_DATA = 219; // 强化洗炼继承方案
		public const int ENERGYLOTTERY_DATA = 220; // 聚气相关

		public static int BATTLE_EVENT_INFO = 902;// 午间春哥列表
		public static int BATTLE_EVENT_RECIVE = 901;// 领取奖励
		public static int BATTLE_EVENT_BUFF = 903;// 服务器广播
		public static int WORLD_EVENT_INFO = 904; // 世界事件

		public static int GET_RONGLIAN_VALUE = 113;// 获取熔炼值

		//商店
		public static int Get_SHOP_DATA = 501;//商店数据
		public static int Get_SHOP_BUY_DATA = 502;//商店购物
		public static int GET_SHOP_REFRESH_DATA = 503;//刷新
		public const int BAG_EXTENDPACKAGE_DATA = 504; // 扩展背包
		public const int BUY_COIN_DATA = 505; // 兑换铜钱
		public const int SYNC_BAGITEM = 138; // 同步背包道具
		//竞技场
		public static int GET_ATHLETICINFO_DATA = 3700; // 获取竞技场排名
		public static int GET_ATHLETICRANKINGINFO_DATA = 3701; // 获取竞技场排行榜
		public const int RESET_TOWER = 4512; // 重置闯塔
		public static int ARENA_BUY_TIMES = 3704; // 购买额外次数
		//邮件
		public static int GET_MAILINFO_DATA = 2100;//请求
		public static int GET_MAIL_DATA = 2101;//获取附件
		public static int DELETE_MAIL_DATA = 2102;//删除

		public static int GET_GODBEAST_DATA = 2200; // 获取神兽请愿信息
		public static int GET_GODBEAST_EAT_DATA = 2201; // 神兽请愿
		//讨价还价活动
		public const int TASK_GET_DATA = 130; // 请求任务信息
		public const int TASK_FINISH = 131; // 完成任务
		public const int TASK_SYNC_STATUS = 132; // 活动状态

		public static int GET_MIJING_DATA = 2202; // 获取秘境信息
		public static int MIJING_REFRESH = 2203; // 秘境刷新
		public static int MIJING_GET_REWARD = 2204; // 秘境获取奖励
		public static int MIJING_SUMMON = 2205; // 秘境召唤灵兽

		public static int USE_BOSS_ITEM = 4507; // 使用BOSS道具
		public static int TEAM_FIGHT = 4509; // 组队切磋战斗
		public static int TEAM_MEMBER = 4510; // 组队战斗相关信息
		public static int TEAM_RESET = 4511; // 组队切磋战斗重置 组队切磋战斗次数全部清零
		public static int SWEEP_BOSS = 4515; // 戒灵扫荡

		//公会
		public static int GET_MY_SOCIETY=5100;//得到自个公会
		public static int CREATE_SOCIETY=5101;//新建公会
		public static int GET_SOCIETY_MEMBER_INFO=5102;//取得公会成员详细信息
		public static int GET_SOCIETIES_LIST=5103;//取得公会列表
		public static int JOIN_SOCIETY=5104;//申请公会
		public static int QUIT_SOCIETY=5105;//退出公会
		public static int GET_SOCIETY_DESC=5106;//取得公会信息详情
		public static int SET_MEMBER_SOCIETY_JOB=5107;//设置成员职位
		public static int SET_MEMBER_SOCIETY_REMOVE=5108;//踢出公会
		public static int SYNC_MAIL_DATA = 114;//邮件提醒推送
		public static int SYNC_ARENA_POINT=115;//同步竞技场积分
		public const int SOCIETY_CONTRIBUTION_VALUE = 116;//公会贡献值
		public static int SOCIETY_SIGN_IN=5109;//签到
		public static int SOCIETY_SEARCH_GUILD=5110;//工会搜索
		public static int SOCIETY_OPENGUID_DINNER=5111;//开启工会晚宴
		public static int SOCIETY_GETGUILD_DINNER=5112;//得到工会晚宴报酬
		public static int SOCIETY_JOINGUILD_DINNER=5113;//参加工会晚宴
		public const int SOCIETY_GUILDRANKING_DATA=5114;//得到工会晚宴排名
		public const int SYNC_GUILDREQUEST_DATA = 5115; // 同步公会请求人数
		public const int SYNC_GUILDREQUESTBACK_DATA = 5116; // 同步申请列表
		public const int GUILD_OPERATEJOIN_DATA = 5117; // 同意或拒绝加入
		public const int SOCIETY_NEW_DINNER = 5118; // 公会第二个晚宴
		public const int GUILD_FIGHT_OPERATE = 5119; // 公会战攻防设置
		public const int GUILD_FIGHT_DETAIL_INFO = 5120; // 公会战公会排名信息
		public const int GUILD_FIGHT_SYNC_INFO = 5121; // 公会战公会排名信息 实时同步 每隔5秒一次
		public const int SYNC_HEROTOWER_COIN = 117; // 同步英雄塔积分

		// 采矿
		public const int MINE_GETINFO_DATA = 7100; // 矿坑信息
		public const int MINE_EMPLOYMINE_DATA = 7101; // 雇佣灵兽
		public const int MINE_STARTMINE_DATA = 7102; // 开始采矿
		public const int MINE_HARVESTMINE_DATA = 7103; // 收获矿产
		public const int MINE_CLEARTIME_DATA = 7104; // 清除CD
		public const int MINIE_BOMBMINE_DATA = 7105; // 炸矿

		//世界Boss
		public static int ENTER_WORLD_BOSS = 604; // 进入世界boss
		public static int SYNC_WORLD_BOSS_STATUS = 605; // 同步世界boss状态
		public static int WORLD_BOSS_QUIT = 606; // 退出世界boss
		public static int WORLD_BOSS_TOPTEN = 609; // 获取世界排行榜
		public static int WORLD_BOSS_CHEER = 607; // 世界boss鼓舞
		public static int WORLD_BOSS_REVIVE = 608; // 世界boss复活 
		public static int GET_WORLD_BOSS_INFO = 610; // 获取世界boss信息

		//tower
		public const int HEROTOWER_GETFIGHTDATA = 4508; // 获得爬塔战斗对手
		public const int HEROTOWER_GETREWARD = 4513; // 领取奖励
		public const int HEROTOWER_FAST_FIGHT = 4514; // 快速战斗
		public const int TOWER_RANK = 3702; // 爬塔排行
		//玩家信息
		public const int OTHER_USER_INFO = 3703; // 获得玩家信息

		public const int EXCHANGE_CDKEY = 1010;//兑换

		public const int VIP_INFO = 139;//VIP数据
		public const int RECHARG = 140;//充值请求

		public const int ACCOUNT_ERROR = 905; // socket需要关闭的相应
		public const int GET_ACTIVITY_INFO = 7000; // 获得活动信息
		public const int WING_GET_INFO   = 6000; // 获得翅膀信息
		public const int WING_TEASE      = 6001; // 翅膀培养
		public const int WING_SET_SKIN   = 6002; // 翅膀形象

		public const int CHAT_SEND_MESSAGE   = 3030; // 发送聊天信息
		public const int CHAT_SYNC_MESSAGE   = 3031; // 聊天信息推送
		public const int CHAT_GET_ROLE_INFO  = 3032; // 得到聊天信息对方角色的信息

		#endregion
		public const int SAVE_GUIDE_POINT = 134;//存储新手指引点
	}
}
