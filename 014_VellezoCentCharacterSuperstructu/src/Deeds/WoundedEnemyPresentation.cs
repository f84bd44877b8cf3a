using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Presents a wounded enemy information, with already parsed data for displaying it in the view
    /// </summary>
    public class WoundedEnemyPresentation
    {
        private readonly string displayName;
        private readonly bool isKilled;
        private readonly int valorGained;

        public WoundedEnemyPresentation(WoundedEnemy woundedEnemy)
        {
            // Localizable names are translated here, so the display name follows the locale that
            // is active when the presentation is built.
            if (woundedEnemy.NameContainer.IsLocKey)
            {
                var localizableName = new LocalizableText(woundedEnemy.NameContainer.NameIdentifier);
                displayName = localizableName.GetLocalizedText();
            }
            else
            {
                displayName = woundedEnemy.NameContainer.NameIdentifier;
            }

            this.isKilled = woundedEnemy.IsKilled;
            this.valorGained = woundedEnemy.ValorGained;
        }

        /// <summary>
        /// Name of the enemy, ready for display
        /// Names all have been translated into the current game's locale
        /// </summary>
        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        /// <summary>
        /// If the enemy was killed, ready for display in the view
        /// </summary>
        public bool IsKilled
        {
            get
            {
                return isKilled;
            }
        }

        /// <summary>
        /// Amount of valok (badges won) the player or legionary has won by wounding or killing this enemy
        /// </summary>
        public int ValorGained
        {
            get
            {
                return valorGained;
            }
        }
    }
}
