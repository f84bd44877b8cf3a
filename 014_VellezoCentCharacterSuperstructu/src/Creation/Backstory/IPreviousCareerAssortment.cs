/*
 * Groups the three yearly rank choices of a previous career with the description shown when the
 * career ends.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IPreviousCareerAssortment
    {
        ICareerAssortmentYear FirstYearSelection { get; }
        ICareerAssortmentYear SecondYearSelection { get; }
        ICareerAssortmentYear ThirdYearSelection { get; }
        string PreviousCareerEndDescription { get; }
    }
}
