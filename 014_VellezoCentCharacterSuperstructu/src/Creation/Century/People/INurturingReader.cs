/*
 * Read access to a nurturing score, held as a RangedScore.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public interface INurturingReader
    {
        RangedScore NurturingScore { get; }
    }
}
