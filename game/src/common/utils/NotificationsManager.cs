/*
 * Gives one shared instance, created lazily on first read of Instance. The constructor throws
 * unless m_bBuildabled is set, and only Instance sets it, so a direct new from other code fails.
 * _init and addNotice have empty bodies.
 */
using System;

namespace game.common.utils
{
    public class NotificationsManager
    {
        private static NotificationsManager m_instance;
        private static bool m_bBuildabled = false;

        public NotificationsManager()
        {
            if (m_bBuildabled)
            {
                m_instance = this;
                _init();
            }
            else
            {
                throw new Exception("NotificationsManager是单例模式，请使用NotificationsManager.Instance获取该实例！");
            }
        }

        public static NotificationsManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // The flag is raised only around this one construction and lowered right
                    // after, so any later direct new still throws.
                    m_bBuildabled = true;
                    m_instance = new NotificationsManager();
                    m_bBuildabled = false;
                }
                return m_instance;
            }
        }

        private void _init()
        {
        }

        //添加传闻
        public void addNotice(string strMsg)
        {
        }
    }
}
