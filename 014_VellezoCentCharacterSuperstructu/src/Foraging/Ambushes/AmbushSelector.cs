/*
 * Picks one ambush at random, weighted by each entry's weight, from those the current turn allows.
 */
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes
{
    public class AmbushSelector
    {
        private IReadOnlyCollection<SelectableAmbush> selectableAmbushes;
        private List<ProportionValue<Ambush>> proportionAmbushes;

        public AmbushSelector(IReadOnlyCollection<SelectableAmbush> selectableAmbushes)
        {
            this.selectableAmbushes = selectableAmbushes;
        }

        /// <summary>
        /// Selects a random ambush among those allowed for the turn's parameters
        /// </summary>
        /// <returns>Randomly selected ambush</returns>
        public Ambush Select(TurnSelection turnSelectedParameters)
        {
            // The candidate list is rebuilt on every call, so nothing left from a previous
            // selection carries over.
            proportionAmbushes = new List<ProportionValue<Ambush>>();

            foreach (SelectableAmbush selectableAmbush in selectableAmbushes)
            {
                // A very dangerous ambush is allowed only when the turn's risk is very dangerous,
                // and one that requires the centurion only when the centurion is present. An entry
                // with both flags must pass both checks.
                if (selectableAmbush.Ambush.IsVeryDangerous
                    && !turnSelectedParameters.Risk.IsVeryDangerous)
                {
                    continue;
                }

                if (selectableAmbush.Ambush.IsCenturionRequired
                    && !turnSelectedParameters.IsCenturionPresent)
                {
                    continue;
                }

                proportionAmbushes.Add(ProportionValue.Create(selectableAmbush.Weight, selectableAmbush.Ambush));
            }

            return ProportionValue.ChooseByRandom(proportionAmbushes).Value;
        }
    }
}
