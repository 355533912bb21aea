/*
 * Rebuilds one server packet from raw socket reads and deserializes its body when first asked.
 * Bytes are added to a buffer until the 17-byte header gives the command and body length, and then
 * until the whole body has arrived. The body of the first complete packet is copied out, and any
 * bytes past it are handed back so the next cell can start from them. getData deserializes that
 * body once and caches the result.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace game.service.socket
{
	/// <summary>
	/// 已接受的socket返回命令包在个体
	/// </summary>
	public class SocketReceivedCommandCell : SocketCommandCell
	{
		/// <summary>
		/// Body length only: the header's length field minus the 4 extra bytes it counts.
		/// </summary>
		private int _DATA_LENGTH;
		private byte[] _bytesBody;
		/// <summary>
		/// 解析过程中的字节缓存
		/// </summary>
		private List<byte> _LIST_BYTES = new List<byte>();

     	public SocketReceivedCommandCell(){}

		/// <summary>
		/// 添加数据,并得到子包命令
		/// </summary>
		/// <returns>如果添加字节后已经有一个完整的子包，则返回true</returns>
		internal bool appendBytes(byte[] bytes,out byte[] bytesRemanent){
            _LIST_BYTES.AddRange(bytes);

            // The header is parsed once all 17 header bytes have arrived.
            if (_LIST_BYTES.Count >= _HEAD_LENGTH)
            {
                if (command == 0)
                {
                    command = _getIntBy4Bytes(_LIST_BYTES[16], _LIST_BYTES[15], _LIST_BYTES[14], _LIST_BYTES[13]);
                    _DATA_LENGTH = _getIntBy4Bytes(_LIST_BYTES[12], _LIST_BYTES[11], _LIST_BYTES[10], _LIST_BYTES[9]);
                    if (_DATA_LENGTH < 4)
                    {
                        throw new InvalidDataException("Invalid packet length: " + _DATA_LENGTH);
                    }
                    // Example: a length field of 14 gives a 10-byte body, so the packet is
                    // complete once 27 bytes are buffered.
                    _DATA_LENGTH -= 4;
                }

                long totalLength = (long)_DATA_LENGTH + _HEAD_LENGTH;
                if (_LIST_BYTES.Count >= totalLength)
                {
                    _bytesBody = new byte[_DATA_LENGTH];
                    _LIST_BYTES.CopyTo(_HEAD_LENGTH, _bytesBody, 0, _DATA_LENGTH);
                    // After the packet is removed, the buffer holds only bytes of later packets,
                    // and these go back to the caller.
                    _LIST_BYTES.RemoveRange(0, (int)totalLength);
                    bytesRemanent = _LIST_BYTES.ToArray();
                    _LIST_BYTES = null;

                    return true;
                }
            }
            
            bytesRemanent = null;
            return false;
        }

        private int _getIntBy4Bytes(byte p1, byte p2, byte p3, byte p4)
        {
            // Big-endian read with the lowest byte passed first, so header bytes 13..16 =
            // {0,0,1,3} give 259.
            return p1 + (p2 << 8) + (p3 << 16) + (p4 << 24);
        }

        public override T getData<T>()
		{
			// Deserializes only on the first call; later calls return the cached object, whatever
			// T they ask for.
			if (_data == null) {
	            MemoryStream stream = new MemoryStream(_bytesBody);
				
	            game.service.data.GameProtocols serializer = new game.service.data.GameProtocols();

				_data = serializer.Deserialize(stream, null, typeof(T));
			}
            return (T)_data;
        }
	}
}
