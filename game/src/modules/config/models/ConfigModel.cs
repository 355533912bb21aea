/*
 * Loads the startup configuration and the data tables for the client. loadInitConfig fetches the
 * server list, groups servers by platform, sets screen locking on SocketSevice and then sends
 * StartupCommand. loadDBConfig then gets the table file, either from a cached copy in persistent
 * storage or by download. A worker thread reads or unpacks the file and parses its JSON. The
 * thread writes only m_jsonDB or m_strDBError, and a per-frame poller on the main thread watches
 * both fields, then sends InitDBListCommand or shows the error.
 */
using UnityEngine;
using teltabex.mvc;
using teltabex.vo;
using game.service.http;
using game.modules.config.models;
using game.modules.config.commands;
using game.service.socket;
using System;
using System.IO;
using System.Threading;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using teltabex.common.models;
using ComponentAce.Compression.Libs.zlib;
using teltabex.assistants.manager;
using teltabex.assistants.ui;
using game.common.commands;
using game.common.consts;

namespace game.modules.config.models
{
    public class ConfigModel : WModel 
    {

        public string host, port;
        public ArrayList servers;
        public string version;

        /// <summary>
        /// Written by the worker thread and polled each frame; once it is non-null the tables are
        /// ready to hand on.
        /// </summary>
        private object m_jsonDB;

        /// <summary>
        /// Worker that reads or unpacks the table file, kept so the poller can stop it once a
        /// result appears.
        /// </summary>
        private Thread m_threadDecodeDB;

		/// <summary>
		/// Server entries grouped by platform name; a server listed under several platforms appears
		/// in each of their lists.
		/// </summary>
		private Dictionary<string,ArrayList> m_dicServers;
		public string noticeContent;
        private string m_strDbUrl;
		private string m_strDBJson;
        private string m_strFilePath;
		/// <summary>
		/// Set by the worker thread on failure; the poller shows it and resets it to null.
		/// </summary>
		private string m_strDBError;

        public ConfigModel () 
        {
        }
		
		/// <summary>
		/// Runs the folder and sound setup after the base initialisation, before any loading method
		/// is used.
		/// </summary>
		protected override void _initModel ()
		{
			base._initModel ();
            _initFilePath();
			_initSoundSetting();
		}

		private void _initSoundSetting(){
			// PlayerPrefs.GetInt gives 0 for a missing key, so a fresh install starts with both
			// sounds on; only a stored 1 mutes.
			int muteSE = PlayerPrefs.GetInt("muteSE");
            int muteBGM = PlayerPrefs.GetInt("muteBGM");
            SE.muteBGM = muteBGM == 1;
			SE.muteSE = muteSE == 1;
		}

        private void _initFilePath()
        {
            // Cache folder under persistent storage, created here so later reads and writes of the
            // cache file don't fail for a missing directory.
            m_strFilePath = Application.persistentDataPath + "/xxtl/";
            if (!Directory.Exists(m_strFilePath))
            {
                Directory.CreateDirectory(m_strFilePath);
            }
        }

        public void CopyStream(Stream input, Stream output)
        {
            // Copies in 2000-byte chunks until Read returns 0; a 4500-byte input is written as
            // 2000, 2000 and 500 bytes, then Flush pushes out whatever the output still holds.
            byte[] buffer = new byte[2000];
            int len;
            while ((len = input.Read(buffer, 0, 2000)) > 0)
            {
                output.Write(buffer, 0, len);
            }
            output.Flush();
        }

        public void loadInitConfig()
        {
            // The reply arrives asynchronously in _onInitConfigLoaded, which finishes by sending
            // StartupCommand.
            HTTPSevice.Instance.loadData("http://203.0.113.10/config.json", HTTPSevice.DataType.JSON, _onInitConfigLoaded,LoadingType.COVER);

            //首次则请求更新
            if(PlayerPrefs.GetInt("setup")!=1){
                // The flag is stored before the request, so this one-off request goes out once per
                // install even if it fails; its reply is not handled.
                PlayerPrefs.SetInt("setup",1);
				HTTPSevice.Instance.loadData( "http://203.0.113.11:10001/steupclient", HTTPSevice.DataType.TEXT, null ); 
            }
        }

        private void _onInitConfigLoaded( object objData )
        {
            Hashtable hTable = (Hashtable)objData;
            version = hTable["version"] + "";
            // Rebuilt on every load so platforms from an earlier list don't linger.
            m_dicServers = new Dictionary<string, ArrayList>();
            servers = (ArrayList)hTable["servers"];
            foreach (Hashtable hServer in servers)
            {
                // Example: a server whose platform list is [a, b] is added to both m_dicServers[a]
                // and m_dicServers[b]; a platform named twice in one entry adds that server twice.
                ArrayList platsOfServer = (ArrayList)hServer["platform"];
                foreach (string plat in platsOfServer)
                {
                    if (!m_dicServers.ContainsKey(plat))
                    {
                        m_dicServers.Add(plat, new ArrayList());
                    }
                    m_dicServers[plat].Add(hServer);
                }
            }
			noticeContent = hTable["notice"].ToString();
            // 屏蔽ios审核通过之前
            Hashtable lockdata = (Hashtable)hTable["lockByCmds"];
            // The flag and each command go through ToString and int.Parse, so a non-numeric value
            // throws here, before StartupCommand is sent.
            if (int.Parse(lockdata["enabled"].ToString()) == 1)
            {
                SocketSevice.Instance.isLockScreenByCmds = true;
                ArrayList cmds = (ArrayList)lockdata["cmds"];
                for (int i = 0; i < cmds.Count; i++)
                {
                    SocketSevice.Instance.addLockScreenCmd(int.Parse(cmds[i] + ""));
                }
            }
            else
            {
                SocketSevice.Instance.isLockScreenByCmds = false;
            }
			// Sent last, once servers, notice and lock state are all in place.
			sendCommand<StartupCommand>();
        }

        public void loadDBConfig( Hashtable objServer ,bool bNeverLocal )
        {
			NGUIDebug.Log (System.DateTime.Now.ToLocalTime() + "ConfigModel  loadDBConfig 拉取数据表配置文件");
            m_strDbUrl= objServer["db"] + "";
            // The escaped table URL names the cache file, so each table URL has its own cached
            // copy and a changed URL forces a download.
            string urlDbFile = m_strFilePath + "/" + WWW.EscapeURL(m_strDbUrl);
            // bNeverLocal forces a download even when a cached copy exists.
            if (!bNeverLocal && File.Exists(urlDbFile))
            {
				NGUIDebug.Log ("ConfigModel . loadDBConfig 直接取用本地数据");
                sendCommand<ShowLoadingCommand>(new LoadingVO(1, 100, "readLocalDBConfig", "读取本地配置缓存", LoadingType.BAR, null));
                _startReadLocalDB(urlDbFile);
            }
            else
            {
				NGUIDebug.Log ("ConfigModel . loadDBConfig 本地未存在或者bNeverLocal=" + bNeverLocal + "，去服务器上拉取");
                HTTPSevice.Instance.loadData(m_strDbUrl, HTTPSevice.DataType.BIN, _onDBLoaded);
                sendCommand<ShowLoadingCommand>(new LoadingVO(1, 100, "loadDBConfig", "loadDBConfig", LoadingType.BAR, null));
            }
        }

        private void _startReadLocalDB( string strDbFile )
        {
            // The poller is registered before the thread starts, so even a very fast result is
            // picked up on the next frame.
            EnterFrame.Instance.add(_checkDBEncodingOrReading);
            m_threadDecodeDB = new Thread(_readLocalDB);            
            m_threadDecodeDB.Start(strDbFile);
        }

        private void _readLocalDB( object objFile )
        {
            string strFile = objFile.ToString();
            try
            {
                string strJson = File.ReadAllText(strFile);
                _decodeJsonDB(strJson);
            }
            catch (Exception e)
            {
                // The unreadable cache is dropped, so the next login downloads the tables again.
                File.Delete(strFile);
                m_strDBError = "读取本地配置缓存出错:" + e.Message;
            }
        }

        private void _onDBLoaded( object objData )
        {
            EnterFrame.Instance.add(_checkDBEncodingOrReading);
            m_threadDecodeDB = new Thread(_decodeDB);
            m_threadDecodeDB.Start(objData);
        }

        /// <summary>
        /// Runs every frame on the main thread while a worker is busy. Success is checked before
        /// error, and in either case the poller removes itself, so each load is reported once.
        /// </summary>
        private void _checkDBEncodingOrReading(object objParam)
        {
            if (m_jsonDB != null)
            {
                m_threadDecodeDB.Abort();
                m_threadDecodeDB = null;
                EnterFrame.Instance.remove(_checkDBEncodingOrReading);
                // Hands the decoded table object on to InitDBListCommand.
                sendCommand<InitDBListCommand>(m_jsonDB);
            }
            else if (m_strDBError != null)
            {
                NGUIDebug.Log(m_strDBError);
                EnterFrame.Instance.remove(_checkDBEncodingOrReading);
                // The loading goes and the player is told, so the login can be tried again.
                sendCommand<ShowLoadingCommand>();
                MsgBox.alert(m_strDBError, "提示");
                // Cleared so a later load does not start with a stale error.
                m_strDBError = null;
            }
        }

        /// <summary>
        /// Runs on the worker thread: inflates the downloaded zlib bytes, writes the JSON text to
        /// the cache file, then parses it. A failure leaves a message in m_strDBError instead of
        /// throwing.
        /// </summary>
        private void _decodeDB( object objData )
        {
            string strJson;
            try
            {
                byte[] byteDb = (byte[])objData;

                byte[] DData = null;
	            MemoryStream msReadByte = new MemoryStream(byteDb);
	            MemoryStream msWriteByte = new MemoryStream();
	            // A ZOutputStream made without a compression level inflates the compressed bytes
	            // written through it into msWriteByte.
	            ZOutputStream zStream = new ZOutputStream(msWriteByte);
		            try
		            {
			            //将内存中的数据拷贝到ZIP输出流中
			            CopyStream(msReadByte, zStream);
			            
			        //获得解压后的数据
			            DData = msWriteByte.ToArray();
		            }
		            finally
		            {
			            // Runs whether or not inflating fails, so all three streams are always
			            // closed.
			            zStream.Close();
			            msWriteByte.Close();
			            msReadByte.Close();
		            }

                strJson = Encoding.UTF8.GetString(DData);

                string strFileDb = m_strFilePath + "/" + WWW.EscapeURL(m_strDbUrl);
                // Any old cache file is deleted first, so the file holds only the new text.
                if (File.Exists(strFileDb))
                {
                    File.Delete(strFileDb);
                }
                using (StreamWriter s = File.CreateText(strFileDb))
                {
                    s.Write(strJson);
                    s.Flush();
                    s.Close();
                    s.Dispose();
                }
            }
            catch (Exception e)
            {
                m_strDBError = "解压缩DBbin或者写入解压缩后的文件到本地出错:" + e.Message;
                // Returns early because there is no text to parse; the poller reports the error.
                return;
            }

            try
            {//从Json文件解析数据表
                _decodeJsonDB(strJson);
            }
            catch (Exception e)
            {
                // The cached copy holds the same bad text, so it is dropped too.
                File.Delete(m_strFilePath + "/" + WWW.EscapeURL(m_strDbUrl));
                m_strDBError = "解析DBJSon出错:" + e.Message;
            }        
        }

        /// <summary>
        /// Shared by both paths; this assignment to m_jsonDB is what the poller waits for.
        /// </summary>
        private void _decodeJsonDB( string strJson )
        {
            m_jsonDB = WJson.jsonDecode(strJson);
        }
		
		//根据平台获取指定服务器列表
		public ArrayList getServers( string plat )
		{
			// Returns null for an unknown platform; before the init config has loaded,
			// m_dicServers is null and this throws.
			ArrayList list = null;
			m_dicServers.TryGetValue( plat, out list );
			return list;
		}
	}
}
