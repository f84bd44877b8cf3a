/*
 * A levelable value that can also report the name of its opinion.
 */
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Opinions
{
    public interface ILevelableOpinion : ILevelableWrapper
    {
        string GetOpinionName();
    }
}
