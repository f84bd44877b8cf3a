using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{
	public class TraitSetLoader : ScriptableObject
	{
		[SerializeField]
		private ProgressionTable traitsProgression;
		[SerializeField]
		private TraitNameTable traitNames;

		[System.NonSerialized]
		private TraitSetFactory traitsFactory;

		public TraitSet MakeTraits(TraitSetRecord traitRecords)
		{
			var traits = traitsFactory.MakeTraitSet(traitRecords);
			traits.Valor.ForceCheckXpForLevel();
			traits.Humanitas.ForceCheckXpForLevel();
			traits.Integrity.ForceCheckXpForLevel();
			traits.Religion.ForceCheckXpForLevel();
			return traits;
		}

		public ILevelableTrait MakeValor(LevelableStatRecord valorRecord)
		{
			var valor = traitsFactory.MakeValor(valorRecord);
			valor.ForceCheckXpForLevel();
			return valor;
		}


		private void OnEnable()
		{
			traitsFactory = new TraitSetFactory(traitsProgression, traitNames);
		}

		#if UNITY_EDITOR
		private void OnValidate()
		{
		}
		#endif
	}
}
