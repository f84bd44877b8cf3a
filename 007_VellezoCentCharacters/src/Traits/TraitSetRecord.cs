/*
 * Serializable save form of a TraitSet. It keeps one LevelableStatRecord per trait, made by
 * LevelableStatRecordFactory and written and read under fixed keys through ISerializable.
 * TraitSetFactory.MakeTraitSet(TraitSetRecord) reads it back. Trait names are not stored; they
 * come from the name table at rebuild time.
 */
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.Traits
{
    [System.Serializable]
    public class TraitSetRecord : ISerializable
    {
        LevelableStatRecord valor;
        LevelableStatRecord humanitas;
        LevelableStatRecord integrity;
        LevelableStatRecord religion;

        public TraitSetRecord(TraitSet traits)
        {
            // Each trait must also implement ILevelableWrapper, otherwise the cast throws
            // InvalidCastException.
            valor = LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)traits.Valor);
            humanitas = LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)traits.Humanitas);
            integrity = LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)traits.Integrity);
            religion = LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)traits.Religion);
        }

        public TraitSetRecord (SerializationInfo info, StreamingContext context)
        {
            // Keys must match GetObjectData. A missing key makes GetValue throw
            // SerializationException, so renaming one breaks older saves.
            valor = (LevelableStatRecord)info.GetValue("valor", typeof(LevelableStatRecord));
            humanitas = (LevelableStatRecord)info.GetValue("humanitas", typeof(LevelableStatRecord));
            integrity = (LevelableStatRecord)info.GetValue("integrity", typeof(LevelableStatRecord));
            religion = (LevelableStatRecord)info.GetValue("religion", typeof(LevelableStatRecord));
        }

        public LevelableStatRecord Valor => valor;
        public LevelableStatRecord Humanitas => humanitas;
        public LevelableStatRecord Integrity => integrity;
        public LevelableStatRecord Religion => religion;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("valor", valor);
            info.AddValue("humanitas", humanitas);
            info.AddValue("integrity", integrity);
            info.AddValue("religion", religion);
        }
    }
}
