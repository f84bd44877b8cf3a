/*
 * Builds a TraitSet of four levelable traits, either from starting levels or from a saved
 * TraitSetRecord. Each trait gets a LevelableController from LevelableControllerFactory over the
 * one shared progression table, and a name from the trait name table. The two private MakeTrait
 * overloads differ only in whether the controller starts from a plain level or from a stat record.
 * MakeValor is public and builds a lone Valor trait the same way.
 */
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;

namespace Vellezo.Cent.Characters.Traits
{
    public class TraitSetFactory
    {
        private IProgressionTable traitsProgressionTable;
        private ITraitNameTable traitNames;

        public TraitSetFactory(IProgressionTable traitsProgressionTable, ITraitNameTable traitNames)
        {
            this.traitsProgressionTable = traitsProgressionTable;
            this.traitNames = traitNames;
        }

        public TraitSet MakeTraitSet(int initialValor, int initialHumanitas, int initialIntegrity, int initialReligion)
        {
            // Valor goes through MakeValor, which is the same MakeTrait call with the Valor name.
            ILevelableTrait valor = MakeValor(initialValor);
            ILevelableTrait humanitas = MakeTrait(initialHumanitas, traitNames.Humanitas);
            ILevelableTrait integrity = MakeTrait(initialIntegrity, traitNames.Integrity);
            ILevelableTrait religion = MakeTrait(initialReligion, traitNames.Religion);
            return new TraitSet(valor, humanitas, integrity, religion);
        }

        public TraitSet MakeTraitSet(TraitSetRecord records)
        {
            // Each trait is rebuilt from its own record property, paired with the matching name
            // from the table.
            ILevelableTrait valor = MakeValor(records.Valor);
            ILevelableTrait humanitas = MakeTrait(records.Humanitas, traitNames.Humanitas);
            ILevelableTrait integrity = MakeTrait(records.Integrity, traitNames.Integrity);
            ILevelableTrait religion = MakeTrait(records.Religion, traitNames.Religion);
            return new TraitSet(valor, humanitas, integrity, religion);
        }

        public ILevelableTrait MakeValor(int initialValor) => MakeTrait(initialValor, traitNames.Valor);
        public ILevelableTrait MakeValor(LevelableStatRecord valorRecord) => MakeTrait(valorRecord, traitNames.Valor);

        private ILevelableTrait MakeTrait(int initialLevel, Localization.LocalizableText traitName)
        {
            // All traits share traitsProgressionTable, so each is levelled against the same table.
            LevelableController controller = LevelableControllerFactory.MakeLevelableController(traitsProgressionTable, initialLevel);
            return new LevelableTrait(traitName, initialLevel, controller);
        }

        private ILevelableTrait MakeTrait(LevelableStatRecord levelableStatRecord, Localization.LocalizableText traitName)
        {
            // The controller is built from the whole record, so saved progress is restored, not
            // only the level.
            LevelableController controller = LevelableControllerFactory.MakeLevelableController(traitsProgressionTable, levelableStatRecord);
            return new LevelableTrait(traitName, levelableStatRecord.Level, controller);
        }
    }
}
