/*
 * Carries the name, description and portrait that MilitaryUnit copies in its constructor, fixed at
 * construction. Nothing here rejects null, and MilitaryUnit's name and description getters turn
 * null text into an empty string.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class MilitaryUnitBasicData
    {
        private readonly LocalizableText unitName;
        private readonly LocalizableText description;
        private readonly Sprite portrayal;

        public MilitaryUnitBasicData(LocalizableText unitName, LocalizableText description,
            Sprite portrayal)
        {
            this.unitName = unitName;
            this.description = description;
            this.portrayal = portrayal;
        }

        public LocalizableText UnitName => this.unitName;

        public LocalizableText Description => this.description;

        public Sprite Portrayal => this.portrayal;
    }
}
