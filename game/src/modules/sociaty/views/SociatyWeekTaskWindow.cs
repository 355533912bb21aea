/*
 * Each show asks TaskModel for task type 2. The reply lands in SociatyModel's task list, and that
 * binding rebuilds the label. Each task gets one line with its main id, its progress value and a
 * colored state.
 */
using System.Text;
using game.modules.sociaty.model;
using game.modules.task.models;
using game.modules.task.models.vo;
using teltabex.mvc;

namespace game.modules.sociaty.views
{
	/// <summary>
	/// The guild's weekly tasks (SociatyTaskList), asked for again on each show; status 2 is a task
	/// done.
	/// </summary>
	public class SociatyWeekTaskWindow : WWindow
	{
		public UILabel txtTasks;

		private SociatyModel m_model;

		protected override void Awake()
		{
			base.Awake();
			m_model = mvcCharge.fetchModel<SociatyModel>();
			m_model.addDataBinding(_onTasks, "SociatyTaskList");
		}

		public override void show(object param = null)
		{
			base.show(param);
			mvcCharge.fetchModel<TaskModel>().requestTaskData(2);
		}

		private void _onTasks(object objData)
		{
			StringBuilder text = new StringBuilder();
			foreach (TaskInfoVO task in m_model.SociatyTaskList)
			{
				// Any status other than 2 is shown as in progress.
				text.AppendFormat("任务{0}  进度:{1}  {2}\n", task.TaskData.TaskMainId, task.TaskData.CompleteValue,
					task.TaskData.TaskStatus == 2 ? "[00ff00]已完成[-]" : "[ff9812]进行中[-]");
			}
			txtTasks.text = text.ToString();
		}

		public override void dispose()
		{
			m_model.removeDataBinding(_onTasks, "SociatyTaskList");
			base.dispose();
		}
	}
}
