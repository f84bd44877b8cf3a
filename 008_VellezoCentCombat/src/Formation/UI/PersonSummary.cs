/*
 * One UI row showing a character's name and non-ability stats, with a button that requests an
 * overview of that character. LoadPerson fills the widgets and subscribes to the button and to the
 * character's Ko event, and UnloadPerson undoes those subscriptions and clears the reference. On a
 * knockout the stats are hidden, the KO image is shown, the button is disabled and the person is
 * unloaded.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.UI.NonAbilityStats.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI
{
    public class PersonSummary : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtName = default;
        [SerializeField] private TextFighterStatsAdapter statsAdapter = default;
        [SerializeField, Tooltip("The UI element containg the stats of the Person")] private RectTransform statsContainer = default;
        [SerializeField, Tooltip("The Button used to open an Overview of the contained person")] private Button btnOverviewOpener = default;
        [SerializeField] private Image imgKo = default;

        public event EventHandler<long> OverviewRequested;

        private Character currentPerson;

        /// <summary>
        /// Pair each call with UnloadPerson, which removes the button listener and Ko handler added
        /// here.
        /// </summary>
        public void LoadPerson(Character character)
        {
            currentPerson = character;
            txtName.SetText(character.CharacterNameContainer.GetSimplifiedName());
            statsAdapter.LoadNonAbilities(character.NonAbilityStats);
            // A character already dead at load gets the KO look immediately, while its Ko handler
            // is still attached.
            RefreshAliveStatus(currentPerson.NonAbilityStats.Health.IsAlive);
            btnOverviewOpener.onClick.AddListener(RequestOverview);
            currentPerson.Ko += CurrentPerson_Ko;
        }

        public void UnloadPerson()
        {
            // The guard makes repeated unloads, including the one a knockout triggers, do nothing
            // after the first.
            if (currentPerson != null)
            {
                currentPerson.Ko -= CurrentPerson_Ko;
                statsAdapter.UnloadNonAbilities();
                btnOverviewOpener.onClick.RemoveListener(RequestOverview);
                currentPerson = null;
            }
        }

        private void CurrentPerson_Ko(object sender, CharacterKoEventArgs e)
        {
            // The KO look is set before unloading because UnloadPerson leaves these widgets alone,
            // so the row keeps showing the KO state afterwards.
            RefreshAliveStatus(false);
            UnloadPerson();
        }

        private void RefreshAliveStatus(bool isAlive)
        {
            statsContainer.gameObject.SetActive(isAlive);
            imgKo.gameObject.SetActive(!isAlive);
            btnOverviewOpener.interactable = isAlive;
        }

        /// <summary>
        /// Sends the character's id rather than the character. With no person loaded it only logs a
        /// warning.
        /// </summary>
        private void RequestOverview()
        {
            if (currentPerson != null)
            {
                OverviewRequested?.Invoke(this, currentPerson.Id);
            }
            else
            {
                Debug.LogWarning("Trying to display details from a summary with no current character set");
            }
        }

        private void OnValidate()
        {

        }
    }
}
