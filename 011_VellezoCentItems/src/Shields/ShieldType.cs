namespace Vellezo.Cent.Items.Shields
{
    /// <summary>
    /// Different types of shields, described according to their shape and size.
    /// Used for text effect during formation combat.
    /// </summary>
    public enum ShieldType
    {
        /// <summary>
        /// "Flat Large Oval", used for text effect in formation combat.
        /// </summary>
        FlatLargeOval = 0,
        /// <summary>
        /// "Italic Scutum", used for text effect in formation combat.
        /// </summary>
        ItalicScutum = 1,
        /// <summary>
        /// "Small Round", used for text effect in formation combat.
        /// </summary>
        SmallRound = 2,
        /// <summary>
        /// Also known as "Buckler", used for text effect in formation combat.
        /// </summary>
        SmallOval = 3,
        /// <summary>
        /// Also known as "Targe", used for text effect in formation combat.
        /// </summary>
        MediumRound = 4,
        /// <summary>
        /// Also known as "Heaterschild", "Heater", or "Kite", used for text effect in formation combat.
        /// </summary>
        LargeRound = 5,
        /// <summary>
        /// Also known as "Tower Shield", used for text effect in formation combat.
        /// </summary>
        MediumOval = 6,
        /// <summary>
        /// The identifier for this shield type is constant and hard-coded as 8. 
        /// Also known as "Pavise", used for text effect in formation combat.
        /// </summary>
        Hexagonal = 8,
    }
}
