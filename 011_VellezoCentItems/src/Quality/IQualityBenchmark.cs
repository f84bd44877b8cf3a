/*
 * Gives a base quality value and a BaseDifference computed for a given quality level.
 */
namespace Vellezo.Cent.Items.Quality
{
    public interface IQualityBenchmark
    {
        int BaseQuality { get; }

        int BaseDifference(int qualityLevel);
    }
}
