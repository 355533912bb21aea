/*
 * Reads only guildFightHp from a guild row, parsed to an int.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CGuildVO : ObjectVO
    {
        public CGuildVO()
        {

        }
        public int guildFightHp { get { return int.Parse(m_objData["guildFightHp"].ToString()); } }
    }
}
