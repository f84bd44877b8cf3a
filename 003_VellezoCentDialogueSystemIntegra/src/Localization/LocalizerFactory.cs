using Vellezo.Cent.Localization;

using PixelCrushers;
using PixelCrushers.DialogueSystem;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Localization
{
    public class LocalizerFactory : MonoBehaviour
    {
        [SerializeField] private TextTable localizedText;
        [SerializeField] private TextTable praenomina;
        [SerializeField] private TextTable nomina;
        [SerializeField] private TextTable miniHappenings;

        public ILocalizer MakeLocalizer()
        {
            TextTable textTable = ScriptableObject.CreateInstance<TextTable>();
            textTable.ImportOtherTextTable(localizedText);
            textTable.ImportOtherTextTable(praenomina);
            textTable.ImportOtherTextTable(nomina);
            textTable.ImportOtherTextTable(miniHappenings);
            return new LocalizerDS(textTable);
        }

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (localizedText == null) { Debug.LogWarning("localizedText collaborator not setup"); }
            if (praenomina == null) { Debug.LogWarning("praenomina collaborator not setup"); }
            if (nomina == null) { Debug.LogWarning("nomina collaborator not setup"); }
            if (miniHappenings == null) { Debug.LogWarning("miniHappenings collaborator not setup"); }
#endif
        }
    }
}
