/*
 * Receives a ReinforcementPenalty to publish.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface IReinforcementPublisher
    {
        void Publish(ReinforcementPenalty reinforcementPenalty);
    }
}
