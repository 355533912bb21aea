/*
 * Base packet cell that holds a command number and its payload, plus the header constants shared
 * by sent and received packets.
 */
namespace game.service.socket
{
	public class SocketCommandCell
	{
		protected byte[] _HEAD_VERSION = new byte[] {78,37,38,48,9};
		protected const int _HEAD_LENGTH = 17;
		protected const int _SERVER_VERSION = 0;

		public int command;
		
		protected object _data;
				

		public SocketCommandCell(){}

		public virtual T getData<T>()
		{
			return (T)this._data;
		}
	}
}
