using System;
using UnityEngine;

namespace teltabex.display
{
    /// <summary>
    /// Put on a GameObject by DisplayObject.addClickListener: hands NGUI's OnClick to the listeners.
    /// </summary>
    internal class ClickListener : MonoBehaviour
    {
        public Action<GameObject> onClick;

        private void OnClick()
        {
            if (onClick != null)
            {
                onClick(gameObject);
            }
        }
    }
}
