/*
 * Base model that lets derived models send socket commands and add or remove per-command callbacks
 * through the shared SocketSevice instance. _initModel fills _socketSevice before the base
 * initialisation runs, and all three methods need that to have happened, since the field is null
 * until then.
 */
using game.service.socket;

namespace game.common.model
{
    public class BradaVikModel : teltabex.mvc.WModel
    {
        protected SocketSevice _socketSevice;

        public BradaVikModel()
        {
        }

        protected override void _initModel()
        {
            _socketSevice = SocketSevice.Instance;
            base._initModel();
        }

        public void sendSocket(int cmd, object objData)
        {
            _socketSevice.send(cmd, objData);
        }

        public void addSocketCallBack(int cmd, SocketSevice.SocketCallBackDelegate fun)
        {
            _socketSevice.addCallBack(cmd, fun);
        }

        public void removeSocketCallBack(int cmd, SocketSevice.SocketCallBackDelegate fun)
        {
            _socketSevice.removeCallBack(cmd, fun);
        }
    }
}
