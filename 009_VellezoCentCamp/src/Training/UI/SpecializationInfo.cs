/*
 * Fills a text field once in Awake with text built by the attached composer; the text is not
 * refreshed afterwards.
 */
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class SpecializationInfo : MonoBehaviour
    {
        [SerializeField]
        TMP_Text txtInfo;
        [SerializeField]
        SpecializationInfoComposer textComposer;

        void Awake()
        {
            txtInfo.SetText(textComposer.ComposeText());
        }

        void OnValidate()
        {
        }
    }
}
