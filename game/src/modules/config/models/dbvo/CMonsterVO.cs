/*
 * Reads only a monster row's hp, parsed to an int.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CMonsterVO : ObjectVO
    {
        public CMonsterVO()
        {

        }
        public int hp { get { return int.Parse(m_objData["hp"].ToString()); } }
    }
}
