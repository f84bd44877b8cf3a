/*
 * Container that shows one CenturyPersonOverview in a modal.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ICenturyPersonModalContainer
    {
        void DisplayOverview(CenturyPersonOverview overview);
    }

}
