using UnityEngine;

namespace teltabex.assistants.manager
{
    /// <summary>
    /// The hidden behaviour whose Update runs the EnterFrame callbacks each frame.
    /// </summary>
    internal class EnterFrameDriver : MonoBehaviour
    {
        public EnterFrame owner;

        private void Update()
        {
            owner.run();
        }
    }
}
