using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using UnityEngine;

namespace Vellezo.Cent.Achievements
{
    /// <summary>
    /// Intermediary for achievement configuration properties in the inspector and code.
    /// </summary>
    public interface IAchievementConfiguration
    {
        /// <summary>
        /// Bronze Armillae decoration id
        /// </summary>
        string DecorationArmillaeBronzeId { get; }

        /// <summary>
        /// Silver Armillae decoration id
        /// </summary>
        string DecorationArmillaeSilverId { get; }

        /// <summary>
        /// Gold Armillae decoration id
        /// </summary>
        string DecorationArmillaeGoldId { get; }

        /// <summary>
        /// Silver Torques decoration id
        /// </summary>
        string DecorationTorquesSilverId { get; }

        /// <summary>
        /// Gold Torques decoration id
        /// </summary>
        string DecorationTorquesGoldId { get; }

        /// <summary>
        /// Crown gold
        /// </summary>
        string DecorationCrownGoldId { get; }

        /// <summary>
        /// Vallary Crown decoration id
        /// </summary>
        string DecorationCrownVallaryId { get; }

        /// <summary>
        /// Mural Crown decoration id
        /// </summary>
        string DecorationCrownMuralId { get; }

        /// <summary>
        /// Civic Crown decoration id
        /// </summary>
        string DecorationCrownCivicId { get; }

        /// <summary>
        /// Lowest Census status for promoted centurion
        /// </summary>
        int PlayerRankLowestStatus { get; }
        
        /// <summary>
        /// Full set of deity table sacrifice blocks
        /// </summary>
        IDeityTable DeityFullTable { get; }   
    }
}
