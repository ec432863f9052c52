using UnityEngine;
using UnityEngine.Events;

namespace CyveTix.Game.UI
{
    /// <summary>
    /// Base of the modal dialogs. A response hides the dialog, reports its index through
    /// callbackResponse and destroys the dialog.
    /// </summary>
    public abstract class UIModalDialog : MonoBehaviour
    {
        public Animator animator;
        public UnityAction<int> callbackResponse;

        public void Show()
        {
            Initialize();
            gameObject.SetActive(true);
            if (animator != null)
            {
                animator.SetBool("Visible", true);
            }
        }

        protected abstract void Initialize();

        protected abstract void HideDialog();

        protected void SendResponse(int index)
        {
            HideDialog();
            if (callbackResponse != null)
                callbackResponse(index);
            Destroy(gameObject);
        }

        private void Update()
        {
            // A dialog that fits its own panels is refitted every frame while it is shown.
            IRectTransformUpdate update = this as IRectTransformUpdate;
            if (update != null)
                update.UpdateTransform();
        }
    }
}
