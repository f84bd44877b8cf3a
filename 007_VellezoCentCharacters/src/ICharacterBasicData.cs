/*
 * Read-only view of a character's numeric id, name, localized description, avatar and player-unit
 * membership.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters {
    public interface ICharacterBasicData {
        long CharId { get; }
		ICharacterName CharName { get; }
		LocalizableText Description { get; }
		Sprite Avatar { get; }
		bool BelongsToPlayerUnit { get; }
    }
}
