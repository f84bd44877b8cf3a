namespace Vellezo.Cent.Camp.Training.Plans.Caches
{
    /// <summary>
    /// A simple training's raw gain, read once per turn.
    /// </summary>
    public class SimpleCache
    {
        public SimpleCache(SimpleTraining training)
        {
            Training = training.Training();
        }

        public int Training { get; }
    }
}
