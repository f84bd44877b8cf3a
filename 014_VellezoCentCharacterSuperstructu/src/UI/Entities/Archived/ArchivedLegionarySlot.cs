/*
 * Compact slot for one archived legionary that shows name, valor and rank. Its button raises
 * DetailsRequested with the stored character id, and SetLegionary either fills the slot or empties
 * it.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedLegionarySlot : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtName;
        [SerializeField]
        private TMP_Text txtValor;
        [SerializeField]
        private TMP_Text txtRank;

        [SerializeField]
        private CanvasGroup cgDataContainer;
        [SerializeField]
        private Button btnDetailsOpener;

        private long characterId;
        private bool containsLegionary;

        public event EventHandler<long> DetailsRequested;

        /// <summary>
        /// Keeps the character id for detail requests and shows the data container. A null
        /// legionary empties the slot.
        /// </summary>
        public void SetLegionary(ArchivedLegionary legionary)
        {
            containsLegionary = legionary != null;
            // An empty slot keeps id 0, the default for long.
            characterId = legionary?.CharacterId ?? default;
            if (!containsLegionary)
            {
                CanvasGroupManipulator.Hide(cgDataContainer);
                return;
            }
            txtName.SetText(legionary.LegionaryName.GetCharacterName());
            txtValor.SetText(ReadableValue.NumberToString(legionary.Valor));
            // A legionary without a principalis rank shows an empty rank text.
            txtRank.SetText(legionary.PrincipalisRank?.RankName ?? string.Empty);
            CanvasGroupManipulator.Show(cgDataContainer); 
        }

        void Awake()
        {
            // This check keeps a slot that was filled before Awake visible; otherwise the data
            // container starts hidden.
            if (!containsLegionary)
                CanvasGroupManipulator.Hide(cgDataContainer);
            btnDetailsOpener.onClick.AddListener(OpenDetails);
        }

        /// <summary>
        /// Raises the event with the id last stored, which is 0 for an empty slot.
        /// </summary>
        void OpenDetails()
            => DetailsRequested?.Invoke(this, characterId);

        void OnValidate()
        {
        }
    }
}
