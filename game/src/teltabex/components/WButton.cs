using teltabex.display;

namespace teltabex.components
{
    /// <summary>
    /// A button: its clicks reach the owner's onTargetClick with the button itself, named after its
    /// GameObject.
    /// </summary>
    public class WButton : DisplayObject
    {
    }
}
