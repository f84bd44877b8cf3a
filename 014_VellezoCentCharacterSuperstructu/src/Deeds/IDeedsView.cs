/*
 * Deeds panel: a character name, plus read-only collections of wounded enemies and of decoration
 * quantities.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public interface IDeedsView
    {
        void DisplayCharacterName(string characterName);

        void DisplayWoundedEnemies(IReadOnlyCollection<WoundedEnemy> woundedEnemies);

        void DisplayDecorations(IReadOnlyCollection<DecorationQuantity> decorationCase);
    }

}
