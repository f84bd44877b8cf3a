using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining
{

    /// <summary>
    /// Simulates the retroactive training for a generated person.
    /// </summary>
    public interface IGeneratedPersonRetroTraining
    {
        /// <summary>
        /// Passes the XPs earned through the generated person's past life.
        /// </summary>
        void SimulatePreviousTraining(ISkillSetLevelable skills, ExpertiseTrackerTroop centuryExpertise);
    }
}
