namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Encapsulates procedures to activate / deactivate special orders depending on the selected order in the AI, to prevent big switch statements and act like a FormationSpecialCallback
    /// </summary>
    public interface ISpecialOrderActivator
    {
        //Some special orders last, so there's no deactivation procedure
        /// <summary>
        /// Runs the activation procedure
        /// </summary>
        /// <returns>Informative text based on what got activated</returns>
        string Activate();
    }
}
