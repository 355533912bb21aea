/*
 * Tests the packet framing by building bytes with SocketSendCommandCell and parsing them back with
 * SocketReceivedCommandCell. Each test feeds bytes to appendBytes, which returns true only once a
 * whole packet is held and hands any bytes past that packet back through rest. The cases cover a
 * packet cut across two reads, two packets in one read, an empty body, and a corrupt length field.
 */
using System;
using System.IO;
using System.Linq;
using game.service.data;
using game.service.socket;
using Xunit;

namespace Game.Tests
{
    public class SocketCellTests
    {
        /// <summary>
        /// Serialises the message with the command exactly as the sender would, so each test parses
        /// real wire bytes.
        /// </summary>
        private static byte[] packet(int cmd, object msg)
        {
            return new SocketSendCommandCell(cmd, msg).packageData;
        }

        private static MsgSyncRoleGoldResult gold(int value)
        {
            MsgSyncRoleGoldResult msg = new MsgSyncRoleGoldResult();
            msg.Result = "TRUE";
            msg.Gold = value;
            return msg;
        }

        [Fact]
        public void WholePacketIsReadBack()
        {
            SocketReceivedCommandCell cell = new SocketReceivedCommandCell();
            byte[] rest;
            Assert.True(cell.appendBytes(packet(110, gold(1234)), out rest));
            Assert.Empty(rest);
            Assert.Equal(110, cell.command);
            Assert.Equal(1234, cell.getData<MsgSyncRoleGoldResult>().Gold);
        }

        [Fact]
        public void PacketSplitOverTwoReads()
        {
            byte[] bytes = packet(110, gold(77));
            SocketReceivedCommandCell cell = new SocketReceivedCommandCell();
            byte[] rest;
            // The cut at 10 bytes falls inside the length field that starts at byte 9, so the
            // header itself is incomplete and the first call must return false.
            Assert.False(cell.appendBytes(bytes.Take(10).ToArray(), out rest));
            Assert.True(cell.appendBytes(bytes.Skip(10).ToArray(), out rest));
            Assert.Equal(77, cell.getData<MsgSyncRoleGoldResult>().Gold);
        }

        [Fact]
        public void TwoPacketsInOneReadHandBackTheRest()
        {
            byte[] first = packet(110, gold(1));
            byte[] second = packet(111, gold(2));
            SocketReceivedCommandCell cell = new SocketReceivedCommandCell();
            byte[] rest;
            Assert.True(cell.appendBytes(first.Concat(second).ToArray(), out rest));
            // The first cell stops at its own packet's end, so rest is exactly the second packet's
            // bytes.
            Assert.Equal(second, rest);
            // A filled cell is not reused; the leftover goes into a new cell.
            SocketReceivedCommandCell next = new SocketReceivedCommandCell();
            Assert.True(next.appendBytes(rest, out rest));
            Assert.Equal(111, next.command);
            Assert.Equal(2, next.getData<MsgSyncRoleGoldResult>().Gold);
        }

        [Fact]
        public void EmptyBodyIsTaken()
        {
            byte[] bytes = packet(905, new MsgSyncRoleGoldResult());
            // A message with default fields still yields a 17-byte packet, and appendBytes must
            // accept it as whole.
            Assert.Equal(17, bytes.Length);
            SocketReceivedCommandCell cell = new SocketReceivedCommandCell();
            byte[] rest;
            Assert.True(cell.appendBytes(bytes, out rest));
            Assert.Equal(905, cell.command);
            Assert.NotNull(cell.getData<MsgSyncRoleGoldResult>());
        }

        [Fact]
        public void LengthFieldUnderFourIsRefused()
        {
            byte[] bytes = packet(110, gold(5));
            // Zeroing bytes 9 to 11 and setting byte 12 to 3 makes the four-byte length field read
            // 3, below the minimum of 4.
            bytes[9] = bytes[10] = bytes[11] = 0;
            bytes[12] = 3;
            byte[] rest;
            Assert.Throws<InvalidDataException>(() => new SocketReceivedCommandCell().appendBytes(bytes, out rest));
        }
    }
}
