/*
 * Serializes a payload as soon as the cell is built, producing a complete outgoing packet: the
 * fixed head bytes, a zero server version, the body length plus 4, the command, then the body. All
 * header integers are written big-endian.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace game.service.socket
{
	public class SocketSendCommandCell : SocketCommandCell
	{
		private byte[] _arBytes;

		public SocketSendCommandCell(int cmd,object objData)
           : base()
       {
           _data = objData;
           command = cmd;

           game.service.data.GameProtocols serializer = new game.service.data.GameProtocols();
           MemoryStream stream = new MemoryStream();
		   serializer.Serialize(stream, objData);
           byte[] protocolBytes = stream.ToArray();

           long totalLength = _HEAD_LENGTH + protocolBytes.Length;
           _arBytes = new byte[totalLength];

           _HEAD_VERSION.CopyTo(_arBytes, 0);
           _writeIntToBytes(_arBytes, _SERVER_VERSION, 5);

           // The plus 4 matches the receiver, which subtracts 4 from this field; a 10-byte body
           // writes 14.
           _writeIntToBytes(_arBytes, protocolBytes.Length + 4, 9);

           _writeIntToBytes(_arBytes, cmd, 13);

           protocolBytes.CopyTo(_arBytes, _HEAD_LENGTH);
       }

		private void _writeIntToBytes(byte[] bytes, int value, long index) 
           {
               // The most significant byte goes at index, so writing 259 at 13 fills bytes 13..16
               // with 0,0,1,3.
               bytes[index + 3] = (byte)(value);
               bytes[index + 2] = (byte)(value >> 8);
               bytes[index + 1] = (byte)(value >> 16);
               bytes[index] = (byte)(value >> 24);
           }

           public byte[] packageData
           {
               get { return _arBytes; }
           }

	}
}
