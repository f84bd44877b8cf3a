/*
 * Reputation tab that forwards a player's traits, opinions and trait influence to their dedicated
 * displays. It exposes openers for altar and deed subviews through interfaces, so callers can open
 * those subviews without touching the concrete components. Display and DisplayTraitInfluence
 * update separate displays and can be called independently.
 */
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.UI.Opinions;
using Vellezo.Cent.Characters.UI.Traits;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Sacrifices;
using Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class ReputationView : MonoBehaviour, IReputationView
    {
        [SerializeField] private TraitsDisplay traitsDisplay;
        [SerializeField] private OpinionsDisplay opinionsDisplay;
        [SerializeField] private TraitInfluenceDisplay traitInfluenceDisplay;

        [Header("Subviews")]
        [SerializeField] private SubViewOpenerAltars openerAltars;
        [SerializeField] private SubViewOpenerDeeds openerDeeds;
        /// <summary>
        /// Interface views of the serialized openers; they return whatever the inspector assigned.
        /// </summary>
        public ISubViewOpenerAltars OpenerAltars => openerAltars;
        public ISubViewOpenerDeeds OpenerDeeds => openerDeeds;

        public void Display(TraitSet traits, OpinionSet opinions)
        {
            traitsDisplay.Display(traits);
            opinionsDisplay.Display(opinions);
        }

        public void DisplayTraitInfluence(TraitInfluence influence)
        {
            traitInfluenceDisplay.Display(influence);
        }

        private void OnValidate()
        {
            
        }
    }
}
