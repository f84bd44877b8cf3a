/*
 * Holds a string on a GameObject for other code to read and write, without displaying it.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.UnityExtentions
{
    public class TextMemo : MonoBehaviour
    {
        private string text;
        public string Text
        {
            get => text;
            set => text = value;
        }
    }
}
