/*
 * Keeps the client-side state for the player's guild. It sends guild requests over the socket, and
 * the callbacks registered in _initModel store each server reply in public fields, then call
 * updateBinding so bound views refresh. Every request carries the CharacterId read from MainModel
 * in _initModel, so requests depend on that method having run. Several replies trigger follow-up
 * requests: a successful create, exit or message edit refetches the player's own guild, and a job
 * change or removal refetches the member list. The derived notice flag combines sign-in, pending
 * join requests, open tasks, unjoined dinners and fight state, and handlers that change any of
 * these raise the notice binding again.
 */
using System.Collections.Generic;
using game.common;
using game.common.model;
using game.common.utils;
using game.modules.bag.model;
using game.modules.config.models;
using game.modules.config.models.dbvo;
using game.modules.mainModule.model;
using game.modules.restrict;
using game.modules.sociaty.commands;
using game.modules.task.models;
using game.modules.task.models.vo;
using game.service;
using game.service.data;
using game.service.model;
using game.service.protocols;
using game.service.socket;
using UnityEngine;
using teltabex.assistants.ui;

namespace game.modules.sociaty.model
{
	#region Model
	/// <summary>
	/// All socket and binding work goes through members of BradaVikModel used here:
	/// addSocketCallBack, sendSocket, sendCommand, updateBinding and mvcCharge.
	/// </summary>
	public class SociatyModel : BradaVikModel
	{
		/// <summary>
		/// Copied from MainModel.roleId in _initModel and written into every outgoing request.
		/// hasDinner also uses it to test whether the player is already in a dinner's JoinRoles.
		/// </summary>
		private int CharacterId;
		/// <summary>
		/// Filled by _initJobStruct with nine entries. Each key is the first two constructor
		/// arguments joined by an underscore, such as "2_1".
		/// </summary>
		public Dictionary<string, SocietyJobStructVO> dicJobStruct;
		public int myJobID;
		/// <summary>
		/// Replaced as a whole by each GET_MY_SOCIETY reply. While it is null, ContributionValue
		/// falls back to its private field and needSignIn is false.
		/// </summary>
		public MsgGetGuildInfoResult societyInfo;//我（自己）的血盟info
		/// <summary>
		/// Guild config row looked up by societyInfo.GuildLevel whenever my guild's info arrives.
		/// </summary>
		public CGuildVO cSocietyData;
		public MsgGetGuildMemberResult MemberResult;
		public MsgGetGuildInfoListResult GuildList;
		public MsgGuildSearchResult SearchGuildList;
		public MsgGetGuildDinnerResult GuildDinnerInfo;
		/// <summary>
		/// Set only by _onGuildFightOperateResult, for operation 1 here and operation 3 for
		/// OperWeakCountdown. Both keep their previous value when the computed remaining time is 60
		/// or less.
		/// </summary>
		public int OperStrongCountdown;
		public int OperWeakCountdown;
		/// <summary>
		/// Fallback store for ContributionValue, read only while societyInfo is null.
		/// </summary>
		private int m_ContributionValue;
		public StructGuildFightData GuildFightDetailInfo;
		public MsgRequestGuildFightInfoResult currentFightInfo;

		public List<StructGuildRequestInfo> requestedJoinMySociatyUsers;	// 申请加入我的血盟的玩家
		public List<StructGuildInfo> mGuildRankingList;
		public List<StructUserRequestGuild> myRequestedSociaties;		// 收到的申请加入的血盟
		private List<TaskInfoVO> m_sociatyTaskList;
		private bool m_bNotice;
		private string m_myName;
		private TaskModel taskModel;
		private MainModel mainModel;
		private CGuildDinnerDBModel m_dinnerDB;
		private CEquipmentDBModel m_equipDB;
		private CGuildFightOperationDBModel gfdb;
		/// <summary>
		/// When true, sociatyFightStart reports false whatever the fight data says. It is written
		/// through the sociatyFightStart setter and cleared when a fight sync shows FightStatus 0.
		/// </summary>
		public bool entered = false;
		// 操作类型VO
		private CGuildFightOperationVO typeVo1;
		private CGuildFightOperationVO typeVo2;
		private CGuildFightOperationVO typeVo3;
		private CGuildFightOperationVO typeVo4;

		/// <summary>
		/// Reads societyInfo.GuildContribute whenever guild info is present, so the server copy
		/// takes precedence over the private field.
		/// </summary>
		public int ContributionValue
		{
			get
			{
				if(societyInfo!=null)
				{
					return societyInfo.GuildContribute;
				}

				return m_ContributionValue;
			}
			// Writes to both places. For example, setting 50 while societyInfo is null stores 50
			// privately. Once a GET_MY_SOCIETY reply arrives, the getter returns that reply's own
			// GuildContribute instead.
			set
			{
				if(societyInfo!=null)
				{
					societyInfo.GuildContribute = value;
				}

				m_ContributionValue = value;
			}
		}

		public List<TaskInfoVO> SociatyTaskList
		{
			get { return m_sociatyTaskList; }
			// Raises three bindings because notice and hasTask are both derived from this list,
			// and views bound to them would otherwise go stale.
			set
			{
				m_sociatyTaskList = value;
				updateBinding("SociatyTaskList");
				updateBinding("notice");
				updateBinding("hasTask");
			}
		}
		
		/// <summary>
		/// Checks the flags in order and stops at the first true one. For example, with sign-in
		/// done but one pending join request, it returns true at hasRequests without reading tasks,
		/// dinners or fight state.
		/// </summary>
		public bool notice
		{
			get 
			{
				if(needSignIn)
					return true;
				if(hasRequests)
					return true;
				if(hasTask)
					return true;
				if(hasDinner)
					return true;
				if(sociatyFightStart)
					return true;
				
				return false;
			}
		}
		
		public bool needSignIn
		{
			get 
			{
				if(societyInfo!=null)
				{
					// A GuildId of 0 means no guild, so a player without one never needs to sign
					// in. _onSignIn sets GuildSignInFlg to 1, which turns this false.
					if(societyInfo.GuildId!=0 && societyInfo.GuildSignInFlg == 0)
						return true;
				}
				return false;
			}
		}
		
		public bool hasRequests
		{
			get
			{
				if(requestedJoinMySociatyUsers!=null &&requestedJoinMySociatyUsers.Count>0)
					return true;
				return false;
			}
		}
		
		public bool hasTask
		{
			get
			{
				if(m_sociatyTaskList!=null)
				{
					foreach(TaskInfoVO c in m_sociatyTaskList)
					{
						// Any task with TaskStatus 1 makes this true. A null or empty list gives
						// false.
						if(c.TaskData.TaskStatus==1)
							return true;
					}					
				}

				return false;
			}
		}
		
		public bool hasDinner
		{
			get
			{
				if (GuildDinnerInfo == null) {
					return false;
				}
				
				// A dinner counts only if the player's CharacterId is not among its JoinRoles and
				// its opener's name differs from the player's nickname. So the player's own
				// dinners never raise the notice.
				foreach (StructGuildDinnerInfo di in GuildDinnerInfo.GuildDinner) {
					if (!di.JoinRoles.Contains(CharacterId)) {
						if (di.OpenRoleName != m_myName) {
							return true;
						}
					}
				}
				
				return false;
			}
		}

		public bool sociatyFightStart
		{
			get
			{
				// The manual flag is checked before any server data.
				if(entered)
					return false;

				// Either source can signal a fight: the sync reply with FightStatus 0, or the
				// detail data with FightStart 1.
				if(currentFightInfo != null && currentFightInfo.GuildFightData.FightStatus == 0)
					return true;

				if(GuildFightDetailInfo!=null &&GuildFightDetailInfo.FightStart==1)
					return true;

				return false;
			}
			//可手动设置
			set
			{
				// The setter does not change fight data; it only stores entered, which the getter
				// then uses to suppress or allow the fight notice.
				entered = value;
				updateBinding("notice");
			}
		}
		#region 初始化
		/// <summary>
		/// Builds the job table, resolves the other models, copies identity, registers reply
		/// handlers, and then sends startup requests only for players already in a guild.
		/// </summary>
		protected override void _initModel()
		{
			base._initModel();
			
			// The job table is built before anything else, so it exists even for players with no
			// guild.
			_initJobStruct();
			
			taskModel = mvcCharge.fetchModel<TaskModel>();
			mainModel = mvcCharge.fetchModel<MainModel>();

			m_dinnerDB = mvcCharge.fetchModel<CGuildDinnerDBModel>();
			m_equipDB = mvcCharge.fetchModel<CEquipmentDBModel>();

			// Both values are copied once here, so later reassignments on MainModel are not seen
			// by this model.
			CharacterId = mainModel.roleId;
			m_myName = mainModel.nickName;

			// Both lists start empty, so hasRequests and bound views have non-null lists before
			// any reply arrives.
			requestedJoinMySociatyUsers = new List<StructGuildRequestInfo>();
			myRequestedSociaties = new List<StructUserRequestGuild>();
			
			// Registers one handler per socket command. GET_SOCIETY_DESC carries the reply to
			// setting the notice and intro texts.
			this.addSocketCallBack(SocketCommands.GET_SOCIETY_MEMBER_INFO ,_onSocietyMemberInfo);
			this.addSocketCallBack(SocketCommands.GET_MY_SOCIETY ,_onMYSocietyData);
			this.addSocketCallBack(SocketCommands.CREATE_SOCIETY ,_MsgCreateGuildResult);
			this.addSocketCallBack(SocketCommands.JOIN_SOCIETY ,_MsgJoinGuildResult);
			this.addSocketCallBack(SocketCommands.GET_SOCIETIES_LIST ,_SocietyListResult);
			this.addSocketCallBack(SocketCommands.SOCIETY_SEARCH_GUILD ,_SocietySearchResult);
			this.addSocketCallBack(SocketCommands.GET_SOCIETY_DESC ,_MsgSetGuildMessageResult);
			this.addSocketCallBack(SocketCommands.QUIT_SOCIETY ,_MsgExitGuildResult);
			this.addSocketCallBack(SocketCommands.SET_MEMBER_SOCIETY_JOB ,_setJobResult);
			this.addSocketCallBack(SocketCommands.SET_MEMBER_SOCIETY_REMOVE ,_removeMemberResult);
			this.addSocketCallBack(SocketCommands.SOCIETY_SIGN_IN ,_onSignIn);
			this.addSocketCallBack(SocketCommands.SOCIETY_OPENGUID_DINNER ,_MsgOpenGuildDinnerResult);
			this.addSocketCallBack(SocketCommands.SOCIETY_GETGUILD_DINNER ,_MsgGetGuildDinnerResult);
			this.addSocketCallBack(SocketCommands.SOCIETY_NEW_DINNER ,_onNewDinner);
			this.addSocketCallBack(SocketCommands.SOCIETY_JOINGUILD_DINNER ,_MsgJoinGuildDinnerResult);
			this.addSocketCallBack(SocketCommands.SOCIETY_CONTRIBUTION_VALUE ,_MsgSyncContributeResult);
			this.addSocketCallBack(SocketCommands.SOCIETY_GUILDRANKING_DATA ,_MsgGetGuildRankingResult);
			this.addSocketCallBack(SocketCommands.GUILD_OPERATEJOIN_DATA ,_MsgOperateJoinGuildResult);
			this.addSocketCallBack(SocketCommands.SYNC_GUILDREQUEST_DATA ,_MsgSyncGuildRequestResult);
			this.addSocketCallBack(SocketCommands.SYNC_GUILDREQUESTBACK_DATA ,_MsgSyncGuildRequestBackResult);
			this.addSocketCallBack(SocketCommands.GUILD_FIGHT_DETAIL_INFO,_onGuildFightDetailInfo);
			this.addSocketCallBack(SocketCommands.GUILD_FIGHT_SYNC_INFO,_onGuildFightSyncInfo);
			this.addSocketCallBack(SocketCommands.GUILD_FIGHT_OPERATE,_onGuildFightOperateResult);

			// Only a player whose role info has a non-empty GuildName fetches guild info, guild
			// tasks, dinners and fight detail at startup.
			if(mainModel.roleInfo.GuildName != string.Empty && mainModel.roleInfo.GuildName != null)
			{
				requestMySociety();
				taskModel.requestTaskData(2);
				reuqest_MsgGetGuildDinnerData();
				requestGFDetailInfo();
			}
		}
		/// <summary>
		/// Appends a pushed dinner only when a dinner list has already been fetched. If
		/// GuildDinnerInfo is still null, the new dinner is dropped here.
		/// </summary>
		private void _onNewDinner(SocketReceivedCommandCell cell){
			MsgSyncGuildNewDinnerResult rsp = cell.getData<MsgSyncGuildNewDinnerResult> ();
			if (rsp.Result == "FALSE")
				return;

			if (GuildDinnerInfo != null) {
				GuildDinnerInfo.GuildDinner.Add(rsp.NewDinner);
				updateBinding ("notice");
			}
		}
		/// <summary>
		/// On success, marks the cached info as signed in so needSignIn turns false, passes the
		/// reply to SociatySignResultCommand, and refreshes notice. On failure, it only shows the
		/// server message.
		/// </summary>
		private void _onSignIn(SocketReceivedCommandCell cell)
		{
			MsgGuildSignInResult rsp = cell.getData<MsgGuildSignInResult>();
			if(rsp.Result == "FALSE")
			{
				PopUpTextManager.getInstance().add(rsp.ResultMsg);
				return;
			}

			societyInfo.GuildSignInFlg = 1;
			this.sendCommand<SociatySignResultCommand>(rsp);
			updateBinding("notice");
		}
		#endregion


		#region 我的血盟
		private void _onMYSocietyData(SocketReceivedCommandCell cell)
		{
			// The reply is stored without checking Result, and its GuildLevel selects the CGuildVO
			// config row.
			societyInfo = cell.getData<MsgGetGuildInfoResult>();
			CGuildDBModel GuildDB = mvcCharge.fetchModel<CGuildDBModel>();
			cSocietyData = GuildDB.getCGuildVO(societyInfo.GuildLevel);

			updateBinding("societyInfo");
			updateBinding("notice");
		}
		
		public void requestMySociety()
		{
			MsgGetGuildInfoData data = new MsgGetGuildInfoData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.GET_MY_SOCIETY,data);
		}
		#endregion

		#region 职务
		/// <summary>
		/// Builds a fixed lookup covering all nine pairs of the first two constructor values from 0
		/// to 2. Dictionary.Add throws on a repeated key, so each key must appear only once here.
		/// </summary>
		void _initJobStruct()
		{
			dicJobStruct = new Dictionary<string, SocietyJobStructVO>();
			string key = "2_2";
			SocietyJobStructVO item = new SocietyJobStructVO(2, 
			                       2, 
			                       "com_MengZhu", 
			                       false, 
			                       false, 
			                       false);
			dicJobStruct.Add(key, item);

			key = "2_1";
			item = new SocietyJobStructVO(2, 
			                       1, 
			                       "com_MengFu", 
			                       true, 
			                       true, 
			                       true);	
			dicJobStruct.Add(key, item);

			key = "2_0";
			item = new SocietyJobStructVO(2, 
			                       0, 
			                       "com_MengZhong", 
			                       true, 
			                       false, 
			                       true);	
			dicJobStruct.Add(key, item);

			key = "1_2";
			item = new SocietyJobStructVO(1, 
			                       2, 
			                       "com_MengZhu", 
			                       false, 
			                       false, 
			                       false);
			dicJobStruct.Add(key, item);

			key = "1_1";
			item = new SocietyJobStructVO(1, 
			                       1, 
			                       "com_MengFu", 
			                       false, 
			                       false, 
			                       false);
			dicJobStruct.Add(key, item);

			key = "1_0";
			item = new SocietyJobStructVO(1, 
			                       0, 
			                       "com_MengZhong", 
			                       false, 
			                       false, 
			                       true);
			dicJobStruct.Add(key, item);

			key = "0_2";
			item = new SocietyJobStructVO(0, 
			                       2, 
			                       "com_MengZhu", 
			                       false, 
			                       false, 
			                       false);
			dicJobStruct.Add(key, item);

			key = "0_1";
			item = new SocietyJobStructVO(0, 
			                       1, 
			                       "com_MengFu", 
			                       false, 
			                       false, 
			                       false);
			dicJobStruct.Add(key, item);

			key = "0_0";
			item = new SocietyJobStructVO(0, 
			                       0, 
			                       "com_MengZhong", 
			                       false, 
			                       false, 
			                       false);
			dicJobStruct.Add(key, item);
		}
		#endregion

		#region 成员列表
		public void requestSocietyMember()
		{
			MsgGetGuildMemberData data = new MsgGetGuildMemberData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.GET_SOCIETY_MEMBER_INFO,data);
		}
		
		/// <summary>
		/// Stores the reply before checking it. TRUE refreshes views bound to MemberResult;
		/// anything else shows ResultMsg in an alert wrapped in colour markup.
		/// </summary>
		private void _onSocietyMemberInfo(SocketReceivedCommandCell cell)
		{
			MemberResult = cell.getData<MsgGetGuildMemberResult>();
			if (MemberResult.Result == "TRUE")
			{
				updateBinding("MemberResult");
			}
			else
			{
				MsgBox.alert("[FF2F2F]" + MemberResult.ResultMsg + "[-]","温馨提示");
			}
		}
		#endregion
		#region 创建血盟
		public void request_MsgCreateGuildData(string guidname)
		{
			MsgCreateGuildData data = new MsgCreateGuildData();
			data.CharacterId = CharacterId;
			data.GuildName = guidname;
			sendSocket(SocketCommands.CREATE_SOCIETY,data);
		}
		
		/// <summary>
		/// Success refetches my guild so societyInfo and notice reflect the new guild.
		/// </summary>
		private void _MsgCreateGuildResult(SocketCommandCell cell)
		{
			MsgCreateGuildResult resData = cell.getData<MsgCreateGuildResult>();
			if (resData.Result == "TRUE")
			{
				requestMySociety();
				PopUpTextManager.getInstance().add("创建血盟成功！");
			}
			else
			{
				MsgBox.alert( resData.ResultMsg,"温馨提示");
			}
		}
		#endregion
		#region 退出血盟
		public void request_MsgExitGuildData()
		{
			MsgExitGuildData data = new MsgExitGuildData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.QUIT_SOCIETY,data);
		}
		
		/// <summary>
		/// Success refetches my guild so societyInfo reflects that the player has left.
		/// </summary>
		private void _MsgExitGuildResult(SocketCommandCell cell)
		{
			MsgExitGuildResult resData = cell.getData<MsgExitGuildResult>();
			if (resData.Result == "TRUE")
			{
				PopUpTextManager.getInstance().add("退出血盟成功！");
				requestMySociety();
			}
			else
			{
				MsgBox.alert("[FF2F2F]" + resData.ResultMsg + "[-]","温馨提示");
			}
		}
		#endregion

		#region 调整职务
		/// <summary>
		/// operate is passed through as JobOperate and id as the target character, OperateChaId.
		/// </summary>
		public void requestSetMemberJob( int operate , int id)
		{
			MsgSetGuildMemberJobData data = new MsgSetGuildMemberJobData();
			data.CharacterId = CharacterId;
			data.JobOperate = operate;
			data.OperateChaId = id;
			sendSocket(SocketCommands.SET_MEMBER_SOCIETY_JOB,data);
		}
		
		/// <summary>
		/// Success reloads the member list so the changed job shows up.
		/// </summary>
		private void _setJobResult(SocketCommandCell cell)
		{
			MsgSetGuildMemberJobResult resData = cell.getData<MsgSetGuildMemberJobResult>();
			if (resData.Result == "TRUE")
			{
				requestSocietyMember();
				PopUpTextManager.getInstance().add("设置成功！");
			}
			else
			{
				MsgBox.alert(resData.ResultMsg,"温馨提示");
			}
		}
		
		public void requestRemoveMember( int id)
		{
			MsgOutGuildMemberData data = new MsgOutGuildMemberData();
			data.CharacterId = CharacterId;
			data.OperateChaId = id;
			sendSocket(SocketCommands.SET_MEMBER_SOCIETY_REMOVE,data);
		}
		
		/// <summary>
		/// Success reloads the member list so the removed member disappears.
		/// </summary>
		private void _removeMemberResult(SocketCommandCell cell)
		{
			MsgOutGuildMemberResult resData = cell.getData<MsgOutGuildMemberResult>();
			if (resData.Result == "TRUE")
			{
				requestSocietyMember();
				PopUpTextManager.getInstance().add("成功！");
			}
			else
			{
				MsgBox.alert(resData.ResultMsg,"温馨提示");
			}
		}
		#endregion
		#region 血盟列表
		/// <summary>
		/// Asks for the given page, with four guilds per page. The reply's GuildPageIndex is what
		/// later handlers use to reload the same page.
		/// </summary>
		public void requestGuildList( int page)
		{
			MsgGetGuildInfoListData data = new MsgGetGuildInfoListData();
			data.CharacterId = CharacterId;
			data.GuildCounts = 4;
			data.GuildPageIndex = page;
			sendSocket(SocketCommands.GET_SOCIETIES_LIST,data);
		}
		
		private void _SocietyListResult(SocketCommandCell cell)
		{
			// Stored before Result is checked, so a failed reply still replaces GuildList.
			GuildList = cell.getData<MsgGetGuildInfoListResult>();
			if (GuildList.Result == "TRUE")
			{	
				// Reset first, so a reply without request data leaves an empty list rather than
				// the previous one.
				myRequestedSociaties = new List<StructUserRequestGuild>();
				if(GuildList.GuildRequest!=null && GuildList.GuildRequest.GuildIdRequest!=null)
				{
					myRequestedSociaties = GuildList.GuildRequest.GuildIdRequest;
				}

				updateBinding("GuildList");
				updateBinding("notice");
			}
			else
			{
				MsgBox.alert(GuildList.ResultMsg,"温馨提示");
			}
		}
		#endregion
		#region 血盟搜索
		public void requestSearchGuild( int guildID )
		{
			MsgGuildSearchData data = new MsgGuildSearchData();
			data.CharacterId = CharacterId;
			data.GuildId = guildID;
			sendSocket(SocketCommands.SOCIETY_SEARCH_GUILD,data);
		}
		
		private void _SocietySearchResult(SocketCommandCell cell)
		{
			SearchGuildList = cell.getData<MsgGuildSearchResult>();
			if (SearchGuildList.Result == "TRUE")
			{
				updateBinding("SearchGuildList");
			}
			else
			{
				MsgBox.alert(SearchGuildList.ResultMsg,"温馨提示");
			}
		}
		#endregion
		#region 加入申请

		/// <summary>
		/// bJoin true sends IsCancel 0 to apply. false sends 1 to withdraw an earlier application.
		/// </summary>
		public void requestJoinGuild ( StructGuildInfo RequestGuild , bool bJoin )
		{
			MsgJoinGuildData data = new MsgJoinGuildData();
			data.CharacterId = CharacterId;
			data.GuildId = RequestGuild.GuildId;
			data.IsCancel = bJoin ? 0 : 1;
			sendSocket(SocketCommands.JOIN_SOCIETY,data);
		}
		
		private void _MsgJoinGuildResult(SocketCommandCell cell)
		{
			MsgJoinGuildResult resData = cell.getData<MsgJoinGuildResult>();
			if (resData.Result == "TRUE")
			{
				// Reloads the page currently shown so the applied or cancelled state of that guild
				// updates.
				requestGuildList(GuildList.GuildPageIndex);
				if(resData.IsCancel == 1)
				{
					PopUpTextManager.getInstance().add("[ff0000]已经取消申请[-]");
				}
				else
				{
					PopUpTextManager.getInstance().add("[ff0000]请等待盟主审核[-]");
				}
			}
			else
			{
				PopUpTextManager.getInstance().add("[ff0000]" + resData.ResultMsg + "[-]");
			}
		}
		
		#endregion
		#region 公告，简介
		/// <summary>
		/// The notice and intro texts are always sent together under GET_SOCIETY_DESC.
		/// </summary>
		public void request_MsgSetGuildMessageData(string gonggao , string jianjie)
		{
			MsgSetGuildMessageData data = new MsgSetGuildMessageData();
			data.CharacterId = CharacterId;
			data.Notice = gonggao;
			data.Intro = jianjie;
			sendSocket(SocketCommands.GET_SOCIETY_DESC,data);
		}

		/// <summary>
		/// Success refetches my guild to pick up the new texts.
		/// </summary>
		private void _MsgSetGuildMessageResult(SocketCommandCell cell)
		{
			MsgSetGuildMessageResult resData = cell.getData<MsgSetGuildMessageResult>();
			if (resData.Result == "TRUE")
			{
				requestMySociety ();
			}
			else
			{
				MsgBox.alert(resData.ResultMsg,"温馨提示");
			}
		}
		#endregion
		#region 签到
		/// <summary>
		/// The reply is handled by _onSignIn.
		/// </summary>
		public void requestSignIn()
		{
			MsgGuildSignInData data = new MsgGuildSignInData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.SOCIETY_SIGN_IN , data);
		}
		#endregion
		#region 宴会
		/// <summary>
		/// type selects the dinner config row. getOpenDinnerRewardsDesc uses the same row to
		/// describe rewards once the open succeeds.
		/// </summary>
		public void reuqest_MsgOpenGuildDinnerData(int type)
		{
			MsgOpenGuildDinnerData data = new MsgOpenGuildDinnerData();
			data.CharacterId = CharacterId;
			data.GuildType = type;
			sendSocket(SocketCommands.SOCIETY_OPENGUID_DINNER,data);
		}
		
		/// <summary>
		/// On success, refreshes the dinner list, the bag and my guild, then shows one "获得" line
		/// for each reward described by the config row for the returned GuildType.
		/// </summary>
		private void _MsgOpenGuildDinnerResult(SocketCommandCell cell)
		{
			MsgOpenGuildDinnerResult resData = cell.getData<MsgOpenGuildDinnerResult>();
			if (resData.Result == "TRUE")
			{
				reuqest_MsgGetGuildDinnerData();
				PopUpTextManager.getInstance().add("开启宴会成功！");
				mvcCharge.fetchModel<BagModel>().requestBagInfo();
				requestMySociety();
				List<string > tipItems = getOpenDinnerRewardsDesc(resData.GuildType);
				foreach(string item in tipItems)
				{
					PopUpTextManager.getInstance().add("获得" + item);
				}
			}
			else
			{
				PopUpTextManager.getInstance().add(resData.ResultMsg);
			}
		}

		/// <summary>
		/// Builds reward lines in a fixed order: contribution always, coins only when money is
		/// above 0, up to four items, and guild experience always. For example, a row with money 0
		/// and only item slot 2 filled gives three lines: contribution, the item, and experience.
		/// </summary>
		public List<string> getOpenDinnerRewardsDesc(int type)
		{
			List<string > lstDesc = new List<string>();
			CGuildDinnerVO dinner =m_dinnerDB.getCGuildDinnerVO(type);
			string tipStr =  "贡献" + dinner.guildContribute;
			lstDesc.Add(tipStr);

			if(dinner.money>0)
			{
				tipStr =  "银币" + dinner.money;
				lstDesc.Add(tipStr);
			}
			_tipItem (dinner.item1TempleteId, dinner.item1Quality, dinner.item1Counts, lstDesc);
			_tipItem (dinner.item2TempleteId, dinner.item2Quality, dinner.item2Counts, lstDesc);
			_tipItem (dinner.item3TempleteId, dinner.item3Quality, dinner.item3Counts, lstDesc);
			_tipItem (dinner.item4TempleteId, dinner.item4Quality, dinner.item4Counts, lstDesc);

			tipStr =   "血盟经验" + dinner.guildExp;
			lstDesc.Add(tipStr);

			return lstDesc;
		}

		/// <summary>
		/// Skips the slot when the id, quality or count is 0. Otherwise it adds the equipment name
		/// followed by "x" and the count, such as a name plus "x3".
		/// </summary>
		void _tipItem ( int id , int qly , int cnt , List<string > lstDesc )
		{
			if(id == 0 || qly == 0 || cnt == 0 )
				return ;

			CEquipmentVO equip = m_equipDB.getCEquipmentVO (id);
			string tipStr = equip.name;

			tipStr += "x"+cnt;

			lstDesc.Add(tipStr);
		}

		public void reuqest_MsgGetGuildDinnerData()
		{
			MsgGetGuildDinnerData data = new MsgGetGuildDinnerData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.SOCIETY_GETGUILD_DINNER,data);
		}
		
		/// <summary>
		/// A successful reply replaces GuildDinnerInfo entirely, which hasDinner and isMyDinner
		/// then read.
		/// </summary>
		private void _MsgGetGuildDinnerResult(SocketCommandCell cell)
		{
			MsgGetGuildDinnerResult resData = cell.getData<MsgGetGuildDinnerResult>();
			if (resData.Result == "TRUE")
			{
				GuildDinnerInfo = resData;
				updateBinding("GuildDinnerInfo");
				updateBinding("notice");
			}
			else
			{
				MsgBox.alert(resData.ResultMsg,"温馨提示");
			}
		}

		public void reuqest_MsgJoinGuildDinnerData( int id )
		{
			MsgJoinGuildDinnerData data = new MsgJoinGuildDinnerData();
			data.CharacterId = CharacterId;
			data.DinnerId = id;
			sendSocket(SocketCommands.SOCIETY_JOINGUILD_DINNER,data);
		}

		/// <summary>
		/// Success refetches the dinner list so the joined dinner's JoinRoles is reread, then shows
		/// the coins and contribution from the reply.
		/// </summary>
		private void _MsgJoinGuildDinnerResult(SocketCommandCell cell)
		{
			MsgJoinGuildDinnerResult resData = cell.getData<MsgJoinGuildDinnerResult>();
			if (resData.Result == "TRUE")
			{
				reuqest_MsgGetGuildDinnerData();
				
				PopUpTextManager.getInstance().add("参与宴会成功！");
				PopUpTextManager.getInstance().add("获得银币:" + resData.DinnerMoney);
				PopUpTextManager.getInstance().add("获得贡献值:" + resData.DinnerContribute);
			}
			else
			{
				MsgBox.alert(resData.ResultMsg,"温馨提示");
			}
		}
		#endregion

		#region 贡献
		
		public void request_MsgGetGuildRankingData()
		{
			MsgGetGuildRankingData data = new MsgGetGuildRankingData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.SOCIETY_GUILDRANKING_DATA, data);
		}
		private void _MsgGetGuildRankingResult(SocketCommandCell cell)
		{
			// A failed reply is ignored without any message.
			MsgGetGuildRankingResult resData = cell.getData<MsgGetGuildRankingResult>();
			
			if (resData.Result == "TRUE")
			{
				mGuildRankingList = resData.GuildInfo;
				// Sorts ascending by GuildRanking, so rank 1 comes first. Because
				// mGuildRankingList is the reply's own list, the reply object is reordered too.
				mGuildRankingList.Sort((StructGuildInfo s1, StructGuildInfo s2) =>
				                      {
					if (s1.GuildRanking > s2.GuildRanking)
					{
						return 1;
					}
					else if (s1.GuildRanking < s2.GuildRanking)
					{
						return -1;
					}
					return 0;
				});
				updateBinding ("mGuildRankingList");
			}
		}
		
		
		//血盟贡献更新
		private void _MsgSyncContributeResult(SocketCommandCell cell)
		{
			// Assigning through the property updates both societyInfo and the fallback field.
			// Failed replies are ignored without any message.
			MsgSyncContributeResult resData = cell.getData<MsgSyncContributeResult>();			
			if (resData.Result == "TRUE")
			{
				ContributionValue = resData.Contribute;
				updateBinding("ContributionValue");
			}
		}
		#endregion
		#region 血盟申请
		//申请列表
		private void _MsgSyncGuildRequestResult(SocketCommandCell cell)
		{
			MsgSyncGuildRequestResult resData = cell.getData<MsgSyncGuildRequestResult>();
			
			if (resData.Result == "TRUE")
			{
				// The whole list is replaced, so hasRequests follows the server's latest set.
				requestedJoinMySociatyUsers = resData.RequestInfo;
				// Sorts ascending by ReTime, putting the oldest application first.
				requestedJoinMySociatyUsers.Sort((StructGuildRequestInfo a, StructGuildRequestInfo b) =>
				                                 {
					if (a.ReTime > b.ReTime)
					{
						return 1;
					}
					else if (a.ReTime < b.ReTime)
					{
						return -1;
					}
					return 0;
				});
				updateBinding ("requestedJoinMySociatyUsers");
				updateBinding ("notice");
			}
			else
			{
				PopUpTextManager.getInstance().add("[ff0000]" + resData.ResultMsg + "[-]");
			}
		}
		
		//血盟申请返回
		private void _MsgSyncGuildRequestBackResult(SocketCommandCell cell)
		{
			MsgSyncGuildRequestBackResult resData = cell.getData<MsgSyncGuildRequestBackResult>();
			
			if (resData.Result == "TRUE")
			{
				// RequestResult 0 means rejected, so the list page, once fetched, is reloaded to clear
				// the pending mark. 1 means accepted and 3 means removed from the guild. Any other
				// value is ignored.
				if (resData.RequestResult == 0)
				{
					PopUpTextManager.getInstance().add("申请公会被拒绝");
					if (GuildList != null)
						requestGuildList(GuildList.GuildPageIndex);
				}
				else if (resData.RequestResult == 1)
				{
					// 加入血盟成功
					this.sendCommand<RequestSociatySuccessCommand>(null);
				}
				else if (resData.RequestResult == 3)
				{
					//解雇
					this.sendCommand<BeiTiExitSociatyWindowCommand>(null);
				}
			}
			else
			{
				PopUpTextManager.getInstance().add(resData.ResultMsg);
			}
		}

		/// <summary>
		/// Operate is passed through as OperateCode. The pending list is not changed here;
		/// requestedJoinMySociatyUsers is reassigned only by a SYNC_GUILDREQUEST_DATA reply.
		/// </summary>
		public void request_MsgOperateJoinGuildData(int PlayerId , int Operate)
		{
			MsgOperateJoinGuildData data = new MsgOperateJoinGuildData();
			data.CharacterId = CharacterId;
			data.OperateChaId = PlayerId;
			data.OperateCode = Operate;
			sendSocket(SocketCommands.GUILD_OPERATEJOIN_DATA, data);
		}
		
		private void _MsgOperateJoinGuildResult(SocketCommandCell cell)
		{
			MsgOperateJoinGuildResult resData = cell.getData<MsgOperateJoinGuildResult>();
			
			if (resData.Result == "TRUE")
			{
				PopUpTextManager.getInstance().add("[00ff00]操作成功[-]");
			}
			else
			{
				PopUpTextManager.getInstance().add("[ff0000]" + resData.ResultMsg + "[-]");
			}
		}
		
		#endregion
		#region 血盟宴会参与查询
		// 查看是否是自己的宴会
		
		public bool isMyDinner()
		{
			// Matches by opener nickname, the same test hasDinner uses to exclude the player's own
			// dinners. It reads GuildDinnerInfo directly, so dinners must have been fetched first.
			foreach (StructGuildDinnerInfo di in GuildDinnerInfo.GuildDinner)
			{
				if (di.OpenRoleName == m_myName)
				{
					return true;
				}
			}
			return false;
		}

		#endregion		

		#region 血盟对战操作

		public void requestGuildFightOperate(int typeID)
		{
			MsgOperationGuildFightData data = new MsgOperationGuildFightData();
			data.OperationId = typeID;
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.GUILD_FIGHT_OPERATE,data);
		}

		private void _onGuildFightOperateResult(SocketReceivedCommandCell cell)
		{
			// The config model and the four operation rows are loaded on the first reply and
			// reused after that.
			if(gfdb == null)
			{
				gfdb = mvcCharge.fetchModel<CGuildFightOperationDBModel>();
				typeVo1 = gfdb.getCGuildFightOperationVO(1);
				typeVo2 = gfdb.getCGuildFightOperationVO(2);
				typeVo3 = gfdb.getCGuildFightOperationVO(3);
				typeVo4 = gfdb.getCGuildFightOperationVO(4);

			}

			MsgOperationGuildFightResult rsp = cell.getData<MsgOperationGuildFightResult>();
			if(rsp.Result == "TRUE")
			{
				// Ids 1 and 2 show a raise to own attack, and 3 and 4 a cut to enemy attack, each
				// with the reward contribution from its row. Any other id shows nothing.
				switch(rsp.OperationId)
				{
				case 1:
					// For example, if the server time is 300 past OperatTimes, time is 600 and the
					// countdown becomes 10. At 880 past, time is 20 and the old countdown stays.
					int time = 900 - (ServerTime.getServerTime() - rsp.OperatTimes);
					if(time > 60)
						OperStrongCountdown = time / 60; 
					PopUpTextManager.getInstance().add(string.Format("[00FF00]我方攻击 +{0}", typeVo1.effectValue));
					PopUpTextManager.getInstance().add(string.Format("[00FF00]公会贡献 +{0}", typeVo1.rewardGuildContribute));
					break;
				case 2:
					PopUpTextManager.getInstance().add(string.Format("[00FF00]我方攻击 +{0}", typeVo2.effectValue));
					PopUpTextManager.getInstance().add(string.Format("[00FF00]公会贡献 +{0}", typeVo2.rewardGuildContribute));
					break;
				case 3:
					time = 900 - (ServerTime.getServerTime() - rsp.OperatTimes);
					if(time > 60)
						OperWeakCountdown = time / 60; 
					PopUpTextManager.getInstance().add(string.Format("[FF0000]敌方攻击 -{0}", typeVo3.effectValue));
					PopUpTextManager.getInstance().add(string.Format("[00FF00]公会贡献 +{0}", typeVo3.rewardGuildContribute));
					break;
				case 4:
					PopUpTextManager.getInstance().add(string.Format("[FF0000]敌方攻击 -{0}", typeVo4.effectValue));
					PopUpTextManager.getInstance().add(string.Format("[00FF00]公会贡献 +{0}", typeVo4.rewardGuildContribute));
					break;
				}

			}else
			{
				PopUpTextManager.getInstance().add(rsp.ResultMsg);
			}
		}

		#endregion

		#region 对战信息
		//请求对战信息
		public void requestGuildFightInfo()
		{
			MsgRequestGuildFightInfoData data = new MsgRequestGuildFightInfoData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.GUILD_FIGHT_SYNC_INFO, data);
		}
		private void _onGuildFightSyncInfo(SocketReceivedCommandCell cell)
		{
			MsgRequestGuildFightInfoResult resData = cell.getData<MsgRequestGuildFightInfoResult>();

			if (resData.Result == "TRUE")
			{
				// Stored on every successful reply. A FightStatus of 0 also clears entered, so the
				// fight notice can show again even after the player suppressed it.
				currentFightInfo = resData;
				updateBinding("currentFightInfo");
				if(resData.GuildFightData.FightStatus == 0)
				{
					entered= false;
					updateBinding("notice");
				}
			}else
			{
				PopUpTextManager.getInstance().add(resData.ResultMsg);
			}
		}

		public void requestGFDetailInfo()
		{
			MsgRequestGuildFightAgainstData data = new MsgRequestGuildFightAgainstData();
			data.CharacterId = CharacterId;
			sendSocket(SocketCommands.GUILD_FIGHT_DETAIL_INFO, data);
		}
		private void _onGuildFightDetailInfo(SocketReceivedCommandCell cell)
		{
			MsgRequestGuildFightAgainstResult resData = cell.getData<MsgRequestGuildFightAgainstResult>();
			
			if (resData.Result == "TRUE")
			{
				// Only the GuildFightData part is kept. Its FightStart value of 1 feeds
				// sociatyFightStart and so notice.
				GuildFightDetailInfo = resData.GuildFightData;
				updateBinding("GuildFightDetailInfo");
				updateBinding("notice");
			}else {
				PopUpTextManager.getInstance().add(resData.ResultMsg);
			}
		}
		#endregion
	}
	#endregion
}
