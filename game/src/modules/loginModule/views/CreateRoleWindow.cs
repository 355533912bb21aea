/*
 * Lets the player pick a profession, sex and name, then sends the creation request to LoginModel.
 * The profession is never stored; it is read from the horizontal position of the roles container.
 * _onStoppedMoveing and getCurrentIndex use the same thresholds, so the arrow buttons always match
 * the index that is sent. setSex updates m_nSex and the three item sprites, and the sex1 toggle
 * drives it.
 */
using teltabex.display;
using game.modules.loginModule.models;
using teltabex.mvc;
using teltabex.components;
using game.modules.config.models.dbvo;
using game.modules.config.models;

namespace game.modules.loginModule.views
{
  
    /// <summary>
    /// 创建角色窗口
    /// </summary>
    public class CreateRoleWindow : WWindow
    {
        private int m_nSex;
        public DisplayObject bnLeft;
        public DisplayObject bnRight;
        
        public UILabel txtName;
        public UIToggle sex1;
        public UIToggle sex2;
        public UIScrollView rolesView;
        public DisplayObject roles;

        protected override void Start()
        {
            base.Start();
            // Sex 1 is set as the default before the toggle handler is attached.
            setSex(1);
            EventDelegate.Add(sex1.onChange, this.Toggle);
            rolesView.onStoppedMoving = _onStoppedMoveing;
            // Runs once so the arrows match the starting position before any scroll.
            _onStoppedMoveing();
            
            
        }

   
      
        /// <summary>
        /// 滚动停止执行
        /// </summary>
        private void _onStoppedMoveing()
        {
            // x above -100 means the first role (no left arrow), below -800 the third (no right
            // arrow), and anything between means the second.
            if (roles.x > -100)
            {
                bnLeft.visible = false;
                bnRight.visible = true;
            }
            else if (roles.x < -800)
            {
                bnLeft.visible = true;
                bnRight.visible = false;
            }
            else
            {
                bnLeft.visible = true;
                bnRight.visible = true;
            }
        }

        public override void onTargetClick(DisplayObject objTarget)
        {
            base.onTargetClick(objTarget);
            switch (objTarget.name)
            {
                case "BnStart":

                    // Profession is 1, 2 or 3 by scroll position; for example, roles.x of -500
                    // sends profession 2.
                    mvcCharge.fetchModel<LoginModel>().requestCreateRole(getCurrentIndex(), txtName.text, m_nSex);
                    break;
                case "BnRandom":
                    _reandomName();
                    break;
            }

        }
        /// <summary>
        /// 随机名字
        /// </summary>
        private void _reandomName()
        {
            CRandomNameDBModel model = mvcCharge.fetchModel<CRandomNameDBModel>();

            // Family name and given name come from two independent rows; the integer Random.Range
            // excludes its upper bound, so ids run from 1 to counts minus 1.
            int nameId = UnityEngine.Random.Range(1, model.counts);
            CRandomNameVO name1 = model.getCRandomNameVO(nameId);
            nameId = UnityEngine.Random.Range(1, model.counts);
            CRandomNameVO name2 = model.getCRandomNameVO(nameId);

            txtName.text = name1.familyName + name2.name;

        }


        private int getCurrentIndex()
        {
            int index;
            if (roles.x > -100)
            {
                index = 1;
            }
            else if (roles.x < -800)
            {
                index = 3;
            }
            else
            {
                index = 2;
            }
            return index;
        }

        private void Toggle()
        {
            // UIToggle.current is the toggle that raised onChange, here sex1: checked means sex 1
            // and unchecked means sex 2.
            if (UIToggle.current.value)
            {
                setSex(1);
            }
            else
            {
                setSex(2);
            }
        }

        private void setSex(int sex)
        {
            m_nSex = sex;
            // Expects scene objects named item0, item1 and item2, each carrying a CreateRoleItem
            // component.
            for (int i = 0; i < 3; i++)
            {
                CreateRoleItem item = UnityEngine.GameObject.Find("item"+i).GetComponent<CreateRoleItem>();
                item.setSex(sex);
            }

        }

    }

}
