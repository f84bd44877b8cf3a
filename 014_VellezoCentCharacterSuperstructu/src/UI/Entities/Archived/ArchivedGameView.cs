/*
 * Shows one archived character's record: name, knockout cause or demotion, attributes, skills,
 * traits, opinions and rank, each set by its own method. The buttons only raise events: save
 * raises SaveRequested and close raises CloseRequested. AskCloseConfirm runs the confirmation and
 * ends in CloseConfirmed. Sub-views for altars, deeds, wealth and centuries are reached through
 * the exposed openers. Awake wires the buttons and hides the demotion display, and Close destroys
 * the GameObject.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Sacrifices;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Modal.Confirms;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.NonAbilities.Info;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedGameView : MonoBehaviour, IArchivedGameView
    {
        [SerializeField]
        private TMP_Text txtName;

        [SerializeField]
        private KoCauseDisplay koClauseDisplay;
        [SerializeField]
        private Image imgKo;

        [Space]
        [SerializeField]
        private Image imgDemoted;
        [SerializeField]
        private RectTransform pnlDemoted;

        [Space]
        [SerializeField]
        private SimpleAttributesView attributesDisplay;
        [SerializeField]
        private SimpleLegionarySkillsView skillsDisplay;

        [Space]
        [SerializeField]
        private TMP_Text txtValor;
        [SerializeField]
        private TMP_Text txtHumanitas;
        [SerializeField]
        private TMP_Text txtIntegrity;
        [SerializeField]
        private TMP_Text txtReligion;

        [Space]
        [SerializeField]
        private TMP_Text txtOpinionCaesar;
        [SerializeField]
        private TMP_Text txtOpinionTroop;

        [Space]
        [SerializeField]
        private TMP_Text txtRank;

        // Confirming Close
        [Header("Closing")]
        [SerializeField]
        private Button btnClose;
        /// <summary>
        /// Decides whether the close confirmation for closeConfirmData is stopped, and builds the
        /// modal when it is not.
        /// </summary>
        [SerializeField]
        private ModalConfirmFactory confirmFactory;
        /// <summary>
        /// Defaults to null. AskCloseConfirm passes it, as it is, both to the factory check and to
        /// ConfirmInitializer.
        /// </summary>
        [SerializeField]
        private ConfirmData closeConfirmData = null;

        // Save Save
        [Header("Saving")]
        [SerializeField]
        private Button btnSave;

        [Header("Subviews")]
        [SerializeField]
        private SubViewOpenerAltars openerAltars;
        [SerializeField]
        private SubViewOpenerDeeds openerDeeds;
        [SerializeField]
        private SubViewOpenerArchivedWealth openerArchivedWealth;
        [SerializeField]
        private SubViewOpenerArchivedCenturies openerArchivedCenturies;

        [Header("Converters")]
        [SerializeField]
        private AttributesToText attributesTextConverter;
        [SerializeField]
        private SkillsToText skillsTextConverter;

        public event EventHandler SaveRequested;
        public event EventHandler CloseRequested;
        public event EventHandler CloseConfirmed;

        public ISubViewOpenerAltars OpenerAltars => openerAltars;
        public ISubViewOpenerDeeds OpenerDeeds => openerDeeds;
        public ISubViewOpenerArchivedWealth OpenerArchivedWealth => openerArchivedWealth;
        public ISubViewOpenerArchivedCenturies OpenerArchivedCenturies => openerArchivedCenturies;

        /// <summary>
        /// Hides or shows the whole save button GameObject, not only whether it can be clicked.
        /// </summary>
        public void SaveControlActivation(bool activate) => btnSave.gameObject.SetActive(activate);
        /// <summary>
        /// When the confirmation is stopped for this data, nothing is shown and CloseConfirmed is
        /// raised at once.
        /// </summary>
        public void AskCloseConfirm()
        {
            if (!confirmFactory.IsConfirmStopped(closeConfirmData))
            {
                var confirmation = new ConfirmInitializer(closeConfirmData);
                // Only the OK path raises CloseConfirmed. This class sets no action for dismissing
                // the modal, so declining leaves the view open.
                confirmation.OkAction = () => OnCloseConfirm();

                confirmFactory.MakeModalConfirm(confirmation);
            }
            else
            {
                OnCloseConfirm();
            }
        }

        public void SetName(ICharacterName name) => txtName.SetText(name.GetCharacterName());

        /// <summary>
        /// Hides the knockout image and shows both the demotion image and its panel. It relies on
        /// Awake having run first, because Awake hides the demotion display.
        /// </summary>
        public void SetDemoted()
        {
            imgKo.gameObject.SetActive(false);
            DemotionDisplay(true);
        }
        public void SetKoCause(IHealthLossCause koCause)
            => koClauseDisplay.DisplayCause(koCause);

        /// <summary>
        /// Attributes reach the display only as text produced by attributesTextConverter.
        /// </summary>
        public void SetAttributes(IAttributeSet attributes)
        {
            var attributesText = attributesTextConverter.Convert(attributes);
            attributesDisplay.DisplayAttributes(attributesText);
        }

        /// <summary>
        /// The legionary skills view takes a single converted text set, with no century-specific
        /// part.
        /// </summary>
        public void SetSkills(ISkillSet skills)
        {
            var skillsText = skillsTextConverter.Convert(skills);
            skillsDisplay.DisplaySkills(skillsText);
        }

        /// <summary>
        /// Each of the four traits is written through ReadableValue.NumberToString into its own
        /// text field.
        /// </summary>
        public void SetTraits(PlainTraitSet traits)
        {
            txtValor.SetText(ReadableValue.NumberToString(traits.Valor));
            txtHumanitas.SetText(ReadableValue.NumberToString(traits.Humanitas));
            txtIntegrity.SetText(ReadableValue.NumberToString(traits.Integrity));
            txtReligion.SetText(ReadableValue.NumberToString(traits.Religion));
        }

        public void SetOpinions(PlainOpinionSet opinions)
        {
            txtOpinionCaesar.SetText(ReadableValue.NumberToString(opinions.Caesar));
            txtOpinionTroop.SetText(ReadableValue.NumberToString(opinions.Troop));
        }

        public void SetRank(string rank)
        {
            txtRank.SetText(rank);
        }

        public void Close() => Destroy(gameObject);

        /// <summary>
        /// Listeners are added once per instance. The demotion display starts hidden, so only
        /// SetDemoted reveals it.
        /// </summary>
        void Awake()
        {
            btnSave.onClick.AddListener(OnSaveRequest);
            btnClose.onClick.AddListener(OnCloseRequest);
            DemotionDisplay(false);
        }

        /// <summary>
        /// All three events pass null as event data.
        /// </summary>
        void OnSaveRequest() => SaveRequested?.Invoke(this, null);
        void OnCloseRequest() => CloseRequested?.Invoke(this, null);
        void OnCloseConfirm() => CloseConfirmed?.Invoke(this, null);

        void DemotionDisplay(bool isVisible)
        {
            imgDemoted.gameObject.SetActive(isVisible);
            pnlDemoted.gameObject.SetActive(isVisible);
        }

        void OnValidate()
        {
        }

    }
}
