namespace game.modules.sociaty.model
{
	/// <summary>
	/// What a member of job myJob may do to a member of job targetJob (jobs: 0 member, 1 vice
	/// leader, 2 leader), and the sprite of the target's job.
	/// </summary>
	public class SocietyJobStructVO
	{
		public int myJob;
		public int targetJob;
		public string jobSprite;
		public bool canPromote;
		public bool canDemote;
		public bool canKick;

		public SocietyJobStructVO(int myJob, int targetJob, string jobSprite, bool canPromote, bool canDemote, bool canKick)
		{
			this.myJob = myJob;
			this.targetJob = targetJob;
			this.jobSprite = jobSprite;
			this.canPromote = canPromote;
			this.canDemote = canDemote;
			this.canKick = canKick;
		}
	}
}
