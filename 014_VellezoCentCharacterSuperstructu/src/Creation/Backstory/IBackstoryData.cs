/*
 * Provides four named backstories, the previous-career assortment, and lookup of a backstory by
 * its identifier.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IBackstoryData
    {
        IBackstory Empty { get; }
        IBackstory Direct { get; }
        IBackstory Magistrate { get; }
        IPreviousCareerAssortment PrevCareerAssortment { get; }
        IBackstory Soldier { get; }

        IBackstory SelectById(string id);
    }
}
