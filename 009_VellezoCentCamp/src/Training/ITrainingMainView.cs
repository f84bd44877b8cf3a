/*
 * Main training view that exposes an entity tab selector and opens either the player or the troop
 * training selection.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.Camp.Training {
    public interface ITrainingMainView {

        IMainEntitySelector Tabber { get; }

        ITrainingSelectionViewPlayer OpenPlayerTraining();

        ITrainingSelectionViewTroop OpenTroopTraining();
    }
}
