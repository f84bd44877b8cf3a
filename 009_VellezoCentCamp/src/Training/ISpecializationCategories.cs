/*
 * Gives a Specialization for three skills and four attributes; endurance and discipline have no
 * entry.
 */
namespace Vellezo.Cent.Camp.Training {
    public interface ISpecializationCategories {
        Specialization Sword { get; }

        Specialization Shield { get; }

        Specialization Javelin { get; }

        Specialization Strength { get; }

        Specialization Constitution { get; }

        Specialization Quickness { get; }

        Specialization Coordination { get; }
    }
}
