/*
 * Runs the SocketSevice singleton against a loopback TcpListener, with the test holding the
 * accepted socket as the peer. Work done on the service's own threads only reaches callbacks when
 * EngineLoop.runFrame is called, so every wait goes through pump or an explicit frame. The
 * constructor connects and waits for the connected callback. Dispose tears down the service, peer
 * and listener in that order. Some tests read private fields by reflection to see the receive
 * queue, the partial cell and the reply timer. The Engine collection keeps these tests from
 * running at once against the shared singleton.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using game.service.data;
using game.service.socket;
using teltabex.assistant.manager;
using teltabex.mvc;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// SocketSevice against a loopback listener, driven by engine frames.
    /// </summary>
    [Collection("Engine")]
    public class SocketServiceTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which the constructor reads back from
        /// LocalEndpoint.
        /// </summary>
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly SocketSevice m_service;
        private Socket m_peer;
        private bool m_connected;

        public SocketServiceTests()
        {
            // Resets state left by earlier tests, since the service instance is shared.
            MVCCharge.reset();
            m_listener.Start();
            m_service = SocketSevice.Instance;
            m_service.setConnectedCallBack(ok => m_connected = ok);
            m_service.connect("127.0.0.1", ((IPEndPoint)m_listener.LocalEndpoint).Port);
            m_peer = m_listener.AcceptSocket();
            // Keeps a blocking Receive in the tests from hanging forever if nothing arrives.
            m_peer.ReceiveTimeout = 5000;
            // The connected callback only runs during a frame, so frames are pumped until it sets
            // m_connected.
            pump(() => m_connected);
        }

        public void Dispose()
        {
            m_service.dispose();
            m_peer.Close();
            m_listener.Stop();
        }

        /// <summary>
        /// Runs frames with a 5 ms pause until the condition holds, failing the test after 10
        /// seconds.
        /// </summary>
        private static void pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                EngineLoop.runFrame();
                Thread.Sleep(5);
            }
        }

        private static MsgSyncRoleGoldResult gold(int value)
        {
            MsgSyncRoleGoldResult msg = new MsgSyncRoleGoldResult();
            msg.Result = "TRUE";
            msg.Gold = value;
            return msg;
        }

        [Fact]
        public void SentPacketArrivesWhole()
        {
            m_service.send(110, gold(321));
            SocketReceivedCommandCell cell = new SocketReceivedCommandCell();
            // Starting with an empty array makes the first appendBytes return false, so the loop
            // reads from the socket before parsing; rest serves as both input and output.
            byte[] rest = new byte[0];
            byte[] buffer = new byte[1024];
            while (!cell.appendBytes(rest, out rest))
            {
                int n = m_peer.Receive(buffer);
                rest = new byte[n];
                Array.Copy(buffer, rest, n);
            }
            Assert.Empty(rest);
            Assert.Equal(110, cell.command);
            Assert.Equal(321, cell.getData<MsgSyncRoleGoldResult>().Gold);
        }

        [Fact]
        public void ReceivedPacketReachesItsCallbackOnTheNextFrame()
        {
            int received = 0;
            m_service.addCallBack(110, cell => received = cell.getData<MsgSyncRoleGoldResult>().Gold);
            m_peer.Send(new SocketSendCommandCell(110, gold(55)).packageData);
            // The receive thread parses the packet and queues it; only a frame dispatches it.
            ICollection queued = (ICollection)typeof(SocketSevice).GetField("m_listCellsReceived", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_service);
            DateTime end = DateTime.Now.AddSeconds(10);
            // Waits without running any frame, so the packet is queued but not yet dispatched.
            while (queued.Count == 0 && DateTime.Now < end)
            {
                Thread.Sleep(5);
            }
            // Proves the callback has not run off-frame; a single frame then delivers it.
            Assert.Equal(0, received);
            EngineLoop.runFrame();
            Assert.Equal(55, received);
        }

        [Fact]
        public void APacketCutOffByADroppedLinkIsNotContinuedByTheNextLink()
        {
            int received = 0;
            m_service.addCallBack(110, cell => received = cell.getData<MsgSyncRoleGoldResult>().Gold);
            byte[] packet = new SocketSendCommandCell(110, gold(77)).packageData;
            // Only the first 10 bytes are sent, so the service holds a partial cell when the link
            // drops.
            m_peer.Send(packet, 10, SocketFlags.None);
            FieldInfo cell = typeof(SocketSevice).GetField("m_cellReceived", BindingFlags.Instance | BindingFlags.NonPublic);
            pump(() => cell.GetValue(m_service) != null);
            m_peer.Close();

            m_connected = false;
            // The parameterless connect reuses the earlier host and port. If the 10 stale bytes
            // were kept, the full packet would be appended after them and misparse, so receiving
            // 77 shows the partial cell was discarded.
            m_service.connect();
            m_peer = m_listener.AcceptSocket();
            pump(() => m_connected);
            m_peer.Send(packet);
            pump(() => received != 0);
            Assert.Equal(77, received);
        }

        [Fact]
        public void ReplyTimeoutClosesAndCallsTheDisconnectCallback()
        {
            string reason = null;
            m_service.setDisconnectedCallBack((msg, label) => reason = msg);
            // The 16 ticks of one second are cut to 16 of 10 ms.
            WTimer timer = (WTimer)typeof(SocketSevice).GetField("m_timerTimeout", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_service);
            // With no reply sent by the peer, the timer runs out after about 160 ms.
            timer.m_delay = 10;
            m_service.send(110, gold(1));
            pump(() => reason != null);
            Assert.Equal("通信超时", reason);
            // The peer reads the sent packet, then the end of the stream.
            byte[] buffer = new byte[1024];
            // Receive returns 0 only once the service has closed its end. The 5000 ms receive
            // timeout makes the test fail if that never happens.
            while (m_peer.Receive(buffer) > 0)
            {
            }
        }
    }
}
