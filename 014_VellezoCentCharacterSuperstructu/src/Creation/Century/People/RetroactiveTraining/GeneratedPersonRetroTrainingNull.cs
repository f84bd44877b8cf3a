/*
 * A retro-training strategy that does nothing. SimulatePreviousTraining leaves the skills
 * untouched, so a person keeps the skills it was created with.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining
{
    public class GeneratedPersonRetroTrainingNull : IGeneratedPersonRetroTraining
    {
        public void SimulatePreviousTraining(ISkillSetLevelable skills, ExpertiseTrackerTroop centuryExpertise)
        {

        }
    }
}
