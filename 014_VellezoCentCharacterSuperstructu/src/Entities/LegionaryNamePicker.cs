using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Localization.Names;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    /// <summary>
    /// Picks a random praenomen and nomen for a legionary, rerolling until the comparers accept the
    /// result.
    /// </summary>
    public class LegionaryNamePicker
    {
        private PlayerAccessor _playerAccessor;
        private NameListAccessor _accessorPraenomina;
        private NameListAccessor _accessorNomina;


        public LegionaryNamePicker(PlayerAccessor playerAccessor, NameListAccessor accessorPraenomina, NameListAccessor accessorNomina)
        {
            _playerAccessor = playerAccessor;
            _accessorPraenomina = accessorPraenomina;
            _accessorNomina = accessorNomina;
        }


        public LegionaryName PickName(IPlayerNameComparer playerNameComparer, ILegionaryNameComparer legionaryNameComparer)
        {
            var random = RandomLocator.RandomGenerator;


            // Rerolls while the comparer rejects the praenomen; if every available key is rejected
            // the first roll is kept.
            bool anyUsablePraenomen = _accessorPraenomina.AvailableNames.GetNameKeys().Any(k => !legionaryNameComparer.IsUnusablePraenomen(k));
            string pickedPraenomenKey;
            do
            {
                pickedPraenomenKey = GetNameKey(_accessorPraenomina, random);
            } while (anyUsablePraenomen && legionaryNameComparer.IsUnusablePraenomen(pickedPraenomenKey));


            string pickedNomenKey;
            // The nomen is checked against the player's nomen in its localized form, since the
            // player's name is plain text and not a localization key. If every available key is
            // rejected the first roll is kept.
            bool IsUnusableNomen(string nomenKey) => _playerAccessor.IsSameAsPlayerNomen(playerNameComparer, new LocalizableText(nomenKey).GetLocalizedText())
                || legionaryNameComparer.IsAlreadyUsedNomen(nomenKey);
            bool anyUsableNomen = _accessorNomina.AvailableNames.GetNameKeys().Any(k => !IsUnusableNomen(k));
            do
            {
                pickedNomenKey = GetNameKey(_accessorNomina, random);
            } while (anyUsableNomen && IsUnusableNomen(pickedNomenKey));


            return new LegionaryName(new LocalizableText(pickedPraenomenKey), new LocalizableText(pickedNomenKey));
        }


        /// <summary>
        /// Returns a uniformly chosen key, assuming RollInterval includes both ends, so the top
        /// index is numKeys - 1. With 5 keys it rolls 0..4.
        /// </summary>
        private string GetNameKey(NameListAccessor nameAccessor, IRandom random)
        {
            var availableNameKeys = nameAccessor.AvailableNames.GetNameKeys();
            // An empty list gives numKeys 0 and an upper bound of -1, so the caller must ensure
            // the list is not empty.
            int numKeys = availableNameKeys.Count();

            int randomIdx = random.RollInterval(0, numKeys - 1);
            return availableNameKeys.ElementAt(randomIdx);
        }
    }
}
