/*
 * Sprite for one role choice that switches between the male and female sprite names set on the
 * component; sex 1 picks the male sprite and any other value the female one.
 */
using teltabex.display;

namespace game.modules.loginModule.views
{
    public class CreateRoleItem : DisplayObject
    {
        public string male;
        public string female;
        public void setSex(int sex)
        {
            UISprite sp = base.gameObject.GetComponent<UISprite>();
            if (sex == 1)
            {
                sp.spriteName = male;
            }
            else
            {
                sp.spriteName = female;
            }
        }
    }

}
