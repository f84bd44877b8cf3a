/*
 * Extends ISubViewOpener with a method that opens the summaries view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ISubViewOpenerSummaries : ISubViewOpener
    {
        ISummariesView OpenSummaries();
    }
}
