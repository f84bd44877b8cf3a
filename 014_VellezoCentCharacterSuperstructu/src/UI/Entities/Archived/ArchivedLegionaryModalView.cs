/*
 * Modal that shows the full record of one archived legionary: attributes and skills as converted
 * text, name, valor, principalis rank, wounded enemies, decorations and knockout cause.
 * SetLegionary fills every display in one pass, and DeedsPresenter shapes the deed data first. The
 * close button raises DestroyRequested, and the GameObject goes away only when Destroy is called.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using System;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Characters.UI.Abilities;
using TMPro;
using Vellezo.Cent.Characters.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedLegionaryModalView : MonoBehaviour, IArchivedLegionaryView, IFadeoutDestroyable
    {
        [SerializeField]
        private SimpleAttributesView attributesDisplay;
        [SerializeField]
        private SimpleLegionarySkillsView skillsDisplay;
        [SerializeField]
        private PrincipalisRankDisplay principalisRankDisplay;
        [SerializeField]
        private TMP_Text txtName;
        [SerializeField]
        private TMP_Text txtValor;
        [SerializeField]
        private WoundedEnemiesDisplay enemiesDisplay;
        [SerializeField]
        private DecorationsDisplay decorationsDisplay;
        [SerializeField]
        private KoCauseDisplay koClauseDisplay;

        [Space]
        [SerializeField]
        private Button btnClose;

        [Header("Converters")]
        [SerializeField]
        private AttributesToText attributesTextConverter;
        [SerializeField]
        private SkillsToText skillsTextConverter;

        public event EventHandler DestroyRequested;

        /// <summary>
        /// The legionary must be non-null, because every line reads from it directly. Calling this
        /// again overwrites all displays with the new legionary.
        /// </summary>
        public void SetLegionary(ArchivedLegionary legionary)
        {
            attributesDisplay.DisplayAttributes(attributesTextConverter.Convert(legionary.Attributes));
            skillsDisplay.DisplaySkills(skillsTextConverter.Convert(legionary.Skills));
            txtName.SetText(legionary.LegionaryName.GetCharacterName());
            txtValor.SetText(ReadableValue.NumberToString(legionary.Valor));
            principalisRankDisplay.DisplayRank(legionary.PrincipalisRank);
            // DeedsPresenter turns wounded enemies and decorations into display models before they
            // are handed to their displays.
            enemiesDisplay.DisplayEnemies(DeedsPresenter.MakeWoundedEnemies(legionary.WoundedEnemies));
            decorationsDisplay.DisplayDecorations(DeedsPresenter.MakeDecorationCase(legionary.Decorations));
            koClauseDisplay.DisplayCause(legionary.KoCause);
        }

        /// <summary>
        /// Destroys the whole GameObject this view sits on.
        /// </summary>
        public void Destroy() => Destroy(gameObject);

        void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        /// <summary>
        /// DestroyRequested carries null event data; a listener decides when to call Destroy.
        /// </summary>
        void Close() => DestroyRequested?.Invoke(this, null);

        void OnValidate()
        {
        }
    }
}
