/*
 * Reputation tab. It shows traits and opinions together, shows a TraitInfluence through a separate
 * call, and exposes the same altar and deeds sub-view openers as IArchivedGameView.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Sacrifices;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface IReputationView
    {
        ISubViewOpenerAltars OpenerAltars { get; }
        ISubViewOpenerDeeds OpenerDeeds { get; }

        void Display(TraitSet traits, OpinionSet opinions);

        void DisplayTraitInfluence(TraitInfluence influence);
    }
}
