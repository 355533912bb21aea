/*
 * Sends task data requests for the current role with a request type, and handles the replies. A
 * failed reply pops its message. A good reply is used only for type 2: it is turned into
 * TaskInfoVO items and set on SociatyModel, where SociatyWeekTaskWindow binds to it. Other types
 * are dropped here.
 */
using System.Collections.Generic;
using game.common.model;
using game.modules.mainModule.model;
using game.modules.sociaty.model;
using game.modules.task.models.vo;
using game.service.data;
using game.service.protocols;
using game.service.socket;
using teltabex.assistants.ui;

namespace game.modules.task.models
{
	/// <summary>
	/// The role's tasks by type (TASK_GET_DATA). Type 2, the guild's weekly tasks, fills
	/// SociatyModel.SociatyTaskList.
	/// </summary>
	public class TaskModel : BradaVikModel
	{
		protected override void _initModel()
		{
			base._initModel();
			addSocketCallBack(SocketCommands.TASK_GET_DATA, _onTaskData);
		}

		public void requestTaskData(int type)
		{
			MsgGetRoleTaskData data = new MsgGetRoleTaskData();
			data.CharacterId = mvcCharge.fetchModel<MainModel>().roleId;
			data.RequestType = type;
			sendSocket(SocketCommands.TASK_GET_DATA, data);
		}

		private void _onTaskData(SocketReceivedCommandCell cell)
		{
			MsgGetRoleTaskResult rsp = cell.getData<MsgGetRoleTaskResult>();
			if (rsp.Result != "TRUE")
			{
				PopUpTextManager.getInstance().add(rsp.ResultMsg);
				return;
			}
			// The type is read back from the reply, not remembered from the request.
			if (rsp.RequestType == 2)
			{
				List<TaskInfoVO> list = new List<TaskInfoVO>();
				foreach (StructTaskInfo task in rsp.AllTaskInfo)
				{
					list.Add(new TaskInfoVO(task));
				}
				mvcCharge.fetchModel<SociatyModel>().SociatyTaskList = list;
			}
		}
	}
}
