using game.service.data;

namespace game.modules.task.models.vo
{
	/// <summary>
	/// One task of the role as the server sent it.
	/// </summary>
	public class TaskInfoVO
	{
		public StructTaskInfo TaskData;

		public TaskInfoVO(StructTaskInfo data)
		{
			TaskData = data;
		}
	}
}
