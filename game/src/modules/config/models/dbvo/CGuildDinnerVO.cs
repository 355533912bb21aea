/*
 * Reads a guild dinner row: the guildContribute and money figures, four item rewards and the
 * guildExp, each parsed to an int on every read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CGuildDinnerVO : ObjectVO
    {
        public CGuildDinnerVO()
        {

        }
        public int guildContribute { get { return int.Parse(m_objData["guildContribute"].ToString()); } }
        public int money { get { return int.Parse(m_objData["money"].ToString()); } }
        /// <summary>
        /// The four item slots share one key pattern; slot 3, for example, reads item3TempleteId,
        /// item3Quality and item3Counts. Every slot's keys must exist, or its getters throw.
        /// </summary>
        public int item1TempleteId { get { return int.Parse(m_objData["item1TempleteId"].ToString()); } }
        public int item1Quality { get { return int.Parse(m_objData["item1Quality"].ToString()); } }
        public int item1Counts { get { return int.Parse(m_objData["item1Counts"].ToString()); } }
        public int item2TempleteId { get { return int.Parse(m_objData["item2TempleteId"].ToString()); } }
        public int item2Quality { get { return int.Parse(m_objData["item2Quality"].ToString()); } }
        public int item2Counts { get { return int.Parse(m_objData["item2Counts"].ToString()); } }
        public int item3TempleteId { get { return int.Parse(m_objData["item3TempleteId"].ToString()); } }
        public int item3Quality { get { return int.Parse(m_objData["item3Quality"].ToString()); } }
        public int item3Counts { get { return int.Parse(m_objData["item3Counts"].ToString()); } }
        public int item4TempleteId { get { return int.Parse(m_objData["item4TempleteId"].ToString()); } }
        public int item4Quality { get { return int.Parse(m_objData["item4Quality"].ToString()); } }
        public int item4Counts { get { return int.Parse(m_objData["item4Counts"].ToString()); } }
        public int guildExp { get { return int.Parse(m_objData["guildExp"].ToString()); } }
    }
}
