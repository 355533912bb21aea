/*
 * Holds a role's VIP level, experience, daily counters and matching config row.
 */
using game.service.data;
using game.modules.config.models.dbvo;


namespace game.modules.mainModule.model.vo {
    public class VIPVO {
        public int Exp;
        public int MaxExp;
        public int Level;
        public int FastFightTimes;
        public int BuyCoinTimes;
        public CvipVO cdata;
    }
}
