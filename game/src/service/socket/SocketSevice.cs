/*
 * Runs the game's single TCP link to the server, plus a small Unity bridge that turns SDK JSON
 * messages into a login-result command. connect opens the socket asynchronously, and a per-frame
 * poll on the main thread acts on the state set by the connect callback. On success it starts a
 * background thread that reads bytes and rebuilds them into received cells. Those cells wait in a
 * locked shared list until a per-frame dispatch hands each one to the listeners registered for its
 * command. send writes packets directly; a failed send marks the link down and queues the packet
 * for resendPool, and a timer restarted by sends closes the link if it runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using game.service.data;
using game.service.protocols;
using teltabex.assistant.manager;
using teltabex.assistants.manager;
using teltabex.assistants.ui;
using teltabex.assistants.ui.comps;
using teltabex.assistants.ui.layers;
using teltabex.mvc;

public class P360Sdk : MonoBehaviour
{
    #region Static track
    private static Dictionary<string, int> ii;
    #endregion
    #region MonoBehaviours

    void Start()
    {
        callAndroidJava("unityCallSetOrientation", false);
    }
    #endregion
    /// <summary>
    /// 360 call back
    /// </summary>
    /// <param name="jsonstr"></param>
    public void message(string jsonstr)
    {
        NGUIDebug.Log("On360CallBack  message: jsonstr=" + jsonstr);
        JsonData lightJo = JsonMapper.ToObject(jsonstr);
        string method = lightJo["method"].ToString();
        // Only the "loginResult" method is acted on, and the whole parsed object is passed to the
        // login command; any other method is logged and ignored.
        switch (method)
        {
            case "loginResult":
                MVCCharge.Instance.sendCommand<game.modules.platform.commands.P360LoginResultCommand>(lightJo);
                break;
        }
    }

    public static void doLogin()
    {
        callAndroidJava("unityCallSdkLogin");
    }

    public static void exitSDK()
    {
        callAndroidJava("unityCallSdkQuit");
    }

    private static void callAndroidJava(string methodName, params object[] args)
    {
    }
}

namespace game.service.socket
{
/// <summary>
/// socket sevice . 
/// 接收命令时，可以锁屏，此选项默认关闭，因为会影响新手指引动画，
/// 即新手指引与某命令会锁屏同时进行，导致命令返回时没有收到回调，
/// 导致新手指引卡住
/// 游戏切入后台时，socket会中断,unity会关闭socket连接，需要重新连接并登录
/// </summary>
public class SocketSevice
{
    #region Static getter

    private static SocketSevice m_instance;
    /// <summary>
    /// True only while the Instance getter runs the constructor, so any other new SocketSevice()
    /// throws.
    /// </summary>
    private static bool m_bBuildabled;

    /// <summary>
    /// 获取单例
    /// </summary>
    public static SocketSevice Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_bBuildabled = true;
                m_instance = new SocketSevice();
                m_bBuildabled = false;
            }
            return m_instance;
        }
    }
    #endregion

    #region Fields
    private string m_ip;
    private int m_port;
    /// <summary>
    /// One multicast delegate per command, so every listener added for a command runs, in the order
    /// it was added.
    /// </summary>
    private Dictionary<int, SocketCallBackDelegate> m_dicCallBacks;
    private SocketConnectedDelegate connectedCallBack;
    private SocketDisconnectedDelegate disconnectedCallBack;
    //解析后的命令池
    private List<SocketReceivedCommandCell> m_listCellsReceived;

    /// <summary>
    /// Packets whose send failed, kept until resendPool tries them again.
    /// </summary>
    private List<SocketSendCommandCell> m_listResend;
    private Socket m_socket;
    private Thread m_threadReceived;
    /// <summary>
    /// Written by the connect callback on a pool thread and read each frame by _checkConnection on
    /// the main thread.
    /// </summary>
    private ConnectionState m_connectionState;
    /// <summary>
    /// 当前正在解析的命令缓存，当解析出正确的数据是可以用来创建命令对象
    /// </summary>
    private SocketReceivedCommandCell m_cellReceived;
    /// <summary>
    /// Commands that lock the screen when sent (only if isLockScreenByCmds is set) and unlock it
    /// when a command with the same number is dispatched.
    /// </summary>
    private List<int> m_listLockScreenCmds;
    /// <summary>
    /// Restarted after each successful send and stopped whenever received commands are dispatched;
    /// its end handler closes a link that is still connected.
    /// </summary>
    private WTimer m_timerTimeout;
    /// <summary>
    /// Off by default; while off, no command locks the screen on send, though dispatched replies
    /// still unlock.
    /// </summary>
    public bool isLockScreenByCmds = false;
    #endregion

    #region 构造函数
    public SocketSevice()
    {
        if (m_bBuildabled)
        {
            m_instance = this;
            _init();
        }
        else
        {
            throw new Exception("SocketSevice是单例模式，请使用SocketSevice.Instance获取该实例！");
        }
    }

    private void _init()
    {
        m_listLockScreenCmds = new List<int>();
        m_dicCallBacks = new Dictionary<int, SocketCallBackDelegate>();
        m_listCellsReceived = new List<SocketReceivedCommandCell>();
        m_listResend = new List<SocketSendCommandCell>();
        WTimerCallBack cb = new WTimerCallBack();
        cb.onEnd = _onReceivedTimeout;
        m_timerTimeout = new WTimer(1000, 16, false, cb);
    }
    #endregion

    #region 链接
    /// <summary>
    /// 链接游戏服务器
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="port"></param>
    public void connect(string ip, int port)
    {
        m_ip = ip;
        m_port = port;
        // Errors here are logged and told to the connected callback as a failure.
        try
        {
            connect();
        }
        catch (Exception e)
        {
            NGUIDebug.Log(new object[] { "链接游戏服务器出错:" + e.Message });
            if (connectedCallBack != null)
            {
                connectedCallBack(false);
            }
        }
    }

    /// <summary>
    /// 链接游戏服务器
    /// </summary>
    public void connect()
    {
        // Drops any poll left over from an earlier attempt, so only one _checkConnection runs per
        // frame.
        EnterFrame.Instance.remove(_checkConnection);
        // UNCONNECTING keeps the per-frame poll waiting until _onConnected sets SUCCESS or FAILED.
        m_connectionState = ConnectionState.UNCONNECTING;
        NGUIDebug.Log(new object[] { "链接游戏服务器" + m_ip + ":" + m_port });
        if (m_ip == null || m_port == 0)
        {
            throw new Exception("未指定服务器ip和端口");
        }
        // A socket that is still connected is closed first; a disconnected one is simply replaced.
        if (m_socket != null && m_socket.Connected)
        {
            m_socket.Close();
            m_socket = null;
        }
        m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        m_socket.SendTimeout = 1000;
        m_socket.ReceiveTimeout = 1000;
        m_socket.ReceiveBufferSize = 1024 * 8;
        m_socket.SendBufferSize = 1024 * 8;
        // IPAddress.Parse needs a numeric address, not a host name; a bad value throws to the
        // caller.
        IPAddress address = IPAddress.Parse(m_ip);
        IPEndPoint endPoint = new IPEndPoint(address, m_port);
        SocketAsyncEventArgs args = new SocketAsyncEventArgs();
        args.Completed += _onConnected;
        args.RemoteEndPoint = endPoint;
        // The result arrives on another thread through _onConnected, which only records the state;
        // all UI work waits for _checkConnection on the main thread.
        m_socket.ConnectAsync(args);
        EnterFrame.Instance.add(_checkConnection, null);
    }

    private void _checkConnection(object objParam)
    {
        // FAILED and SUCCESS are each handled once, because the poll removes itself after either;
        // UNCONNECTING returns early so polling continues.
        switch (m_connectionState)
        {
            case ConnectionState.FAILED:
                {
                    string msg = "[FFFF00]链接服务器失败，请检测网络连接状态后，重新连接。[-]"
                                        + "\n\n[BCBCBC]如果长时间连接不上，请退出游戏后重新进入[-]";
                    // Pressing the retry button calls connect() again with the stored address.
                    MsgBoxUI ui = MsgBox.alert(msg, "链接失败", _onDeicdeRetry, string.Empty, null);
                    ui.setOKLabel("重 试");
                    LockLayer.Instance.unlockAll();
                    if (connectedCallBack != null)
                    {
                        connectedCallBack(false);
                    }
                }
                break;
            case ConnectionState.SUCCESS:
                _onConnectSuccess();
                break;
            case ConnectionState.UNCONNECTING:
                return;
        }
        EnterFrame.Instance.remove(_checkConnection);
    }

    private void _onConnected(object sender, SocketAsyncEventArgs e)
    {
        if (e.SocketError == SocketError.Success)
        {
            m_connectionState = ConnectionState.SUCCESS;
        }
        else
        {
            m_connectionState = ConnectionState.FAILED;
        }
    }

    private void _onDeicdeRetry(int button, object objParams)
    {
        // Only an OK button retries; any other button just closes the dialog.
        if (button == MsgBox.ASK_OK || button == MsgBox.ALERT_OK)
        {
            connect();
        }
    }

    /// <summary>
    /// 链接成功后
    /// </summary>
    private void _onConnectSuccess()
    {
        NGUIDebug.Log(new object[] { "_onConnectSuccess" });
        if (connectedCallBack != null)
        {
            connectedCallBack(true);
        }
        // Receiving starts only after the connected callback has run.
        _startReceive();
    }
    #endregion

    #region 接收数据
    private void _startReceive()
    {
        // A reader thread from an earlier link is aborted, so only the new thread reads the
        // socket.
        if (m_threadReceived != null)
        {
            m_threadReceived.Abort();
            m_threadReceived = null;
        }
        // A packet cut off by the earlier link is dropped, so the new link's bytes start a fresh one.
        m_cellReceived = null;
        // _scopeCmdReceived dispatches on the main thread each frame, while the thread below only
        // parses and queues.
        EnterFrame.Instance.add(_scopeCmdReceived, null);
        m_threadReceived = new Thread(_receiveData);
        m_threadReceived.Name = "DataReceivingThread";
        // Runs as a background thread, so it does not keep the process alive.
        m_threadReceived.IsBackground = true;
        m_threadReceived.Start();
    }

    /// <summary>
    /// 无限循环接收数据，非线程安全
    /// </summary>
    private void _receiveData()
    {
        if (!m_socket.Connected)
        {
            _closeSocket();
            return;
        }
        // Polls Available with no wait, so the thread keeps spinning while no data has arrived.
        // A socket closed under it by a failed send ends the thread.
        try
        {
            while (true)
            {
                int availableLen = m_socket.Available;
                if (availableLen > 0)
                {
                    // Reads exactly what Available reports, which may be part of a packet, one
                    // packet or several.
                    byte[] arBytes = new byte[availableLen];
                    m_socket.Receive(arBytes);
                    try
                    {
                        _parsePackage(arBytes);
                    }
                    catch (InvalidDataException e)
                    {
                        NGUIDebug.Log(new object[] { "解析服务器命令包出错:" + e.Message });
                        // Once a header is malformed, the position of the next packet is unknown,
                        // so the partial packet is dropped and the link closed.
                        m_cellReceived = null;
                        m_socket.Close();
                        return;
                    }
                }
            }
        }
        catch (ObjectDisposedException)
        {
        }
        catch (SocketException)
        {
        }
    }

    /// <summary>
    ///  循环解析二进制包
    /// 这里有个影响性能的地方是，每次收到命令解析过程中都会生成一个新的
    /// 缓存数组，用来存储剩余的字节
    /// 暂时没有找到更高效的方式来存储需要解析的命令
    /// </summary>
    private void _parsePackage(byte[] bytes)
    {
        // m_cellReceived carries one packet across reads until it is complete.
        if (m_cellReceived == null)
        {
            m_cellReceived = new SocketReceivedCommandCell();
        }
        byte[] bytesRemanent = null;
        // Example: a read holding one 27-byte packet and the first 5 bytes of the next completes
        // the cell and queues it, then recurses on the 5 leftover bytes, which start a new cell
        // that waits for more data.
        bool bReceived = m_cellReceived.appendBytes(bytes, out bytesRemanent);
        if (bReceived)
        {
            //successfully received all bytes
            NGUIDebug.Log(new object[] { string.Concat(new object[] { DateTime.Now.ToLocalTime() + "收到服务器原始命令包:"  ,  m_cellReceived.command }) });
            // Locked because _scopeCmdReceived drains this list on the main thread.
            lock (m_listCellsReceived)
            {
                m_listCellsReceived.Add(m_cellReceived);
            }
            m_cellReceived = null;
            if (bytesRemanent.Length > 0)
            {
                _parsePackage(bytesRemanent);
            }
        }
    }

    /// <summary>
    /// 循环分派socket命令
    /// </summary>
    /// <param name="objParam"></param>
    private void _scopeCmdReceived(object objParam)
    {
        // An unlocked check lets frames with nothing queued skip the lock.
        if (m_listCellsReceived == null || m_listCellsReceived.Count == 0)
            return;
        // Any received command stops the timeout, not only the reply to the last send.
        if (m_timerTimeout.running)
            m_timerTimeout.stop();
        lock (m_listCellsReceived)
        {
            // The list is copied and cleared before dispatch, but the lock stays held while
            // callbacks run, so the reader thread cannot queue new cells until they finish.
            SocketReceivedCommandCell[] cells = new SocketReceivedCommandCell[m_listCellsReceived.Count];
            m_listCellsReceived.CopyTo(cells);
            m_listCellsReceived.Clear();
            int length = cells.Length;
            for (int i = 0; i < length; i++)
            {
                SocketReceivedCommandCell cell = cells[i];

                if (m_listLockScreenCmds.Contains(cell.command))
                {
                    LockLayer.Instance.unlockScreen(LockLayer.LockType.COMUNICATION,"command_"+cell.command);
                }
                SocketCallBackDelegate func = null;
                // Commands with no listener, or whose last listener was removed, are dropped
                // without notice.
                m_dicCallBacks.TryGetValue(cell.command, out func);
                if (func != null)
                {
                    func(cell);
                }
            }
        }
    }

    private void _onReceivedTimeout(object para)
    {
        // Closes only a live link; close then passes the timeout message to the disconnect
        // callback.
        if (m_socket != null && m_socket.Connected)
        {
            close("通信超时");
        }        
    }
    #endregion 

    #region 命令监听
    /// <summary>
    /// 添加监听
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="fun"></param>
    public void addCallBack(int cmd, SocketCallBackDelegate fun)
    {
        if (m_dicCallBacks.ContainsKey(cmd))
        {
            // Delegate.Combine keeps the earlier listeners; adding the same method twice makes it
            // run twice.
            m_dicCallBacks[cmd] = (SocketCallBackDelegate)Delegate.Combine(m_dicCallBacks[cmd], fun);
        }
        else
        {
            m_dicCallBacks.Add(cmd, fun);
        }
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="fun"></param>
    public void removeCallBack(int cmd, SocketCallBackDelegate fun)
    {
        if (m_dicCallBacks.ContainsKey(cmd))
        {
            // Removing the last listener leaves a null entry, which dispatch skips.
            m_dicCallBacks[cmd] = (SocketCallBackDelegate)Delegate.Remove(m_dicCallBacks[cmd], fun);
        }
    }
    #endregion 

    #region 发送数据
    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="objData"></param>
    public void send(int cmd, object objData)
    {
        // The payload is serialized here, so later changes to objData do not reach this packet.
        SocketSendCommandCell cell = new SocketSendCommandCell(cmd, objData);
        _sendCell(cell);
    }

    private void _sendCell(SocketSendCommandCell cell)
    {
        try
        {
            // With no network this throws into the catch below, so the packet is queued for
            // resend.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                throw new Exception("你没有开启任何网络连接");
            }
            // Send is synchronous on the calling thread and bounded by the 1-second SendTimeout; a
            // null socket also ends up in the catch.
            m_socket.Send(cell.packageData);
            NGUIDebug.Log(new object[] { DateTime.Now.ToLocalTime() + "成功发送命令:" + cell.command });
            m_timerTimeout.reset();
            // The lock is released when a command with the same number is dispatched.
            if (isLockScreenByCmds)
            {
                if (m_listLockScreenCmds.Contains(cell.command))
                    LockLayer.Instance.lockScreen(LockLayer.LockType.COMUNICATION, "command_" + cell.command);
            }
        }
        catch (Exception e)
        {
            NGUIDebug.Log(new object[] { "命令发送异常:" + e.Message });
            LockLayer.Instance.unlockAll();
            // Only the first failure on a live link closes it and notifies; later failures while
            // the link is down just queue.
            if (m_connectionState == ConnectionState.SUCCESS)
            {
                m_connectionState = ConnectionState.UNCONNECTING;
                if (m_socket != null)
                {
                    m_socket.Close();
                    if (disconnectedCallBack != null)
                    {
                        disconnectedCallBack("网络连接失败，请重新连接", "重  连");
                    }
                }
            }
            // Every failed packet is kept, whatever the cause.
            m_listResend.Add(cell);
        }
    }

    public void resendPool()
    {
        // Takes a snapshot and clears the list first, because _sendCell adds failed packets back
        // to m_listResend during the loop.
        SocketSendCommandCell[] cells = new SocketSendCommandCell[m_listResend.Count];
        m_listResend.CopyTo(cells);
        m_listResend.Clear();
        foreach (SocketSendCommandCell cell in cells)
        {
            _sendCell(cell);
        }
    }
    #endregion

    #region 关闭断开
    /// <summary>
    /// Stops the timer, the per-frame dispatch and the reader thread before dropping the socket;
    /// cells already queued stay in the list.
    /// </summary>
    private void _closeSocket()
    {
        if (m_timerTimeout.running)
            m_timerTimeout.stop();
        EnterFrame.Instance.remove(_scopeCmdReceived);
        if (m_threadReceived != null)
        {
            m_threadReceived.Abort();
            m_threadReceived = null;
        }
        if (m_socket != null)
        {
            if (m_socket.Connected)
            {
                m_socket.Close();
            }
            m_socket = null;
        }
    }

    /// <summary>
    /// 链接成功回调
    /// </summary>
    /// <param name="func"></param>
    public void setConnectedCallBack(SocketConnectedDelegate func)
    {
        connectedCallBack = func;
    }

    /// <summary>
    /// 服务器断开回调
    /// </summary>
    public void setDisconnectedCallBack(SocketDisconnectedDelegate func)
    {
        disconnectedCallBack = func;
    }

    /// <summary>
    /// 关闭链接
    /// </summary>
    public void close(string reson = null)
    {
        // Clears every screen lock, tears down the link, then calls the disconnect callback, using
        // a default message when no reason is given.
        LockLayer.Instance.unlockAll();
        _closeSocket();
        if (disconnectedCallBack!=null)
            disconnectedCallBack(reson == null ? "网络连接已经断开" : reson, "重新登录");
    }
    #endregion

    /// <summary>
    /// 锁屏命令
    /// </summary>
    /// <param name="cmd"></param>
    public void addLockScreenCmd(int cmd)
    {
        // Duplicates are allowed; dispatch checks only whether the command is in the list.
        m_listLockScreenCmds.Add(cmd);
    }

    public void dispose()
    {
        // Clearing m_instance lets the next Instance call build a new service.
        _closeSocket();
        if (m_timerTimeout != null)
        {
            m_timerTimeout.dispose();
            m_timerTimeout = null;
        }
        m_instance = null;
    }

    #region delegates
    /// <summary>
    /// Listeners receive the whole cell and call getData&lt;T&gt; to read the body.
    /// </summary>
    public delegate void SocketCallBackDelegate(SocketReceivedCommandCell cell);
    public delegate void SocketConnectedDelegate(bool beSuccessed);
    public delegate void SocketDisconnectedDelegate(string strMsg, string buttonLabel);
    #endregion

    public enum ConnectionState
    {
        /// <summary>
        /// Also the state while a connect is still in progress.
        /// </summary>
        UNCONNECTING = 0, //未链接
        FAILED = 1, //链接失败
        SUCCESS = 2, //链接成功
    }
}
}
