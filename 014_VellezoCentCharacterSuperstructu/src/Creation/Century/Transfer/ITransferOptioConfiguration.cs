/*
 * Settings for the optio transfer choice: an evocatus candidate, plus one troop opinion value for
 * each choice, tesserarius or evocatus.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
    public interface ITransferOptioConfiguration
    {
        OptioCandidateData CandidateEvocatus { get; }

        int TroopOpinionTesserarius { get; }
        int TroopOpinionEvocatus { get; }
    }
}
