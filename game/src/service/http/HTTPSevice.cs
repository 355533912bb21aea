/*
 * Each loadData call builds a Request, rewrites its host if needed, adds it to a shared list and
 * starts a background thread. That thread fills in result or error and then sets done. A per-frame
 * check registered with EnterFrame removes the finished requests under the list lock, and
 * unregisters itself when none are left. It then closes loadings and runs callbacks outside the
 * lock. The lock and the volatile done flag are the only coordination between the threads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using game.common.commands;
using teltabex.assistants.manager;
using teltabex.common.models;
using teltabex.mvc;

namespace game.service.http
{
    /// <summary>
    /// Loads a URL on a worker thread; the callback gets the result on the main thread, through EnterFrame:
    /// JSON decoded by WJson, TEXT as a string, BIN as bytes. A failed load is only logged. The config
    /// addresses (host 203.0.113.x) go to the host of the setting GAME_HTTP_HOST when it is set.
    /// </summary>
    public class HTTPSevice
    {
        public enum DataType
        {
            JSON,
            TEXT,
            BIN
        }

        /// <summary>
        /// One load. The worker writes result or error and then done, and the frame check reads
        /// them only once done is true.
        /// </summary>
        private class Request
        {
            public string url;
            public DataType type;
            public Action<object> callback;
            public string loadingType;
            public object result;
            public string error;
            /// <summary>
            /// Volatile so that the frame check sees the flag the worker thread sets.
            /// </summary>
            public volatile bool done;
        }

        private static HTTPSevice m_instance;

        private List<Request> m_listRequests = new List<Request>();

        public static HTTPSevice Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new HTTPSevice();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// loadingType (a LoadingType value) shows a loading of that type until the load ends.
        /// </summary>
        public void loadData(string url, DataType type, Action<object> callback, string loadingType = null)
        {
            Request req = new Request();
            req.url = _setHost(url);
            req.type = type;
            req.callback = callback;
            req.loadingType = loadingType;
            if (loadingType != null)
            {
                MVCCharge.Instance.sendCommand<ShowLoadingCommand>(new LoadingVO(0, 1, url, string.Empty, loadingType, null));
            }
            lock (m_listRequests)
            {
                m_listRequests.Add(req);
            }
            // Registered on every call. The check removes itself once the list is empty.
            EnterFrame.Instance.add(_checkRequests);
            Thread thread = new Thread(_load);
            // A background thread does not keep the process alive if a load is still pending at
            // exit.
            thread.IsBackground = true;
            thread.Start(req);
        }

        private static string _setHost(string url)
        {
            // The url must be absolute, because new Uri throws on a relative one. It is returned
            // unchanged when the setting is unset or empty, or when the host does not match.
            // Otherwise the result is the old scheme, the setting as host, then the old path and
            // query; any original port and fragment are dropped.
            string host = Environment.GetEnvironmentVariable("GAME_HTTP_HOST");
            Uri uri = new Uri(url);
            if (string.IsNullOrEmpty(host) || !uri.Host.StartsWith("203.0.113."))
            {
                return url;
            }
            return uri.Scheme + "://" + host + uri.PathAndQuery;
        }

        private void _load(object objReq)
        {
            Request req = (Request)objReq;
            try
            {
                byte[] bytes;
                using (WebClient client = new WebClient())
                {
                    // A null proxy makes WebClient skip proxy lookup.
                    client.Proxy = null;
                    bytes = client.DownloadData(req.url);
                }
                if (req.type == DataType.BIN)
                {
                    req.result = bytes;
                }
                else
                {
                    string text = Encoding.UTF8.GetString(bytes);
                    // Both text types are read as UTF-8 first.
                    req.result = req.type == DataType.JSON ? WJson.jsonDecode(text) : text;
                }
            }
            catch (Exception e)
            {
                req.error = e.Message;
            }
            // Set last, after result or error, so a reader that sees done also sees the outcome. A
            // failed load still reaches done.
            req.done = true;
        }

        private void _checkRequests(object objParam)
        {
            List<Request> done;
            lock (m_listRequests)
            {
                done = m_listRequests.FindAll(r => r.done);
                m_listRequests.RemoveAll(r => r.done);
                if (m_listRequests.Count == 0)
                {
                    EnterFrame.Instance.remove(_checkRequests);
                }
            }
            // Callbacks run after the lock is released, so a callback may call loadData again.
            foreach (Request req in done)
            {
                if (req.loadingType != null)
                {
                    // Sent once for each finished load that showed a loading, whether it failed or
                    // not.
                    MVCCharge.Instance.sendCommand<ShowLoadingCommand>();
                }
                if (req.error != null)
                {
                    NGUIDebug.Log("HTTP加载失败 " + req.url + " : " + req.error);
                }
                else if (req.callback != null)
                {
                    req.callback(req.result);
                }
            }
        }
    }
}
