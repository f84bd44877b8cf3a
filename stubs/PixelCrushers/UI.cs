// Stand-in for the Dialogue System's StandardUIResponseButton (the button of one response in the menu) and
// the ConversationPopup inspector attribute.
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    public class StandardUIResponseButton : MonoBehaviour
    {
        /// <summary>
        /// Set by the response menu that shows the button.
        /// </summary>
        public Response response { get; set; }
    }

    /// <summary>
    /// Shows a string field as a conversation picker in the editor; nothing at runtime.
    /// </summary>
    public class ConversationPopupAttribute : PropertyAttribute
    {
        public ConversationPopupAttribute(bool showReferenceDatabase = false, bool showFilter = false)
        {
        }
    }
}
