/*
 * Null INurturingReader that reports one fixed RangedScore built from a 0–0 MinMaxInt and 0.
 */
using Vellezo.Cent.Common.General;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class NurturingReaderNull : INurturingReader
    {
        private RangedScore rangedScore = new RangedScore(new MinMaxInt(0, 0), 0);

        public RangedScore NurturingScore { get => rangedScore; }

    }
}
