/*
 * Wraps one row of integer columns; each getter parses its column on every access, so a
 * non-numeric value throws only when read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CEnergySystemVO : ObjectVO
    {
        public CEnergySystemVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int oneTimeEnergy { get { return int.Parse(m_objData["oneTimeEnergy"].ToString()); } }
        public int tenTimeEnergy { get { return int.Parse(m_objData["tenTimeEnergy"].ToString()); } }
        public int normalDropGroup { get { return int.Parse(m_objData["normalDropGroup"].ToString()); } }
        public int specialDropGroup { get { return int.Parse(m_objData["specialDropGroup"].ToString()); } }

    }
}
