/*
 * Holds the state of the optio choice made after a century transfer and carries it out. The
 * constructor prepares the evocatus candidate's name and data up front, so the candidate shown is
 * the same one later created. The two pick methods keep at most one candidate selected.
 * FinalizeChoice either promotes the existing tesserarius or creates and assigns the evocatus with
 * the optio rank, then applies the matching troop opinion change and moves to the next scene. If
 * nothing is picked, it only logs a warning.
 */
using UnityEngine;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	// Used to handle logic and store optio data for Transfer Optio Screen.
	public class TransferOptioModel
	{
		ITransferOptioConfiguration settings;

		PersonGenerationHelpersFactory helpersFactory;
		EntityAccessor entityAccessor;
		SceneChanger nextScene;
		IPrincipalisRank rankOptio;

		// No Evocatus at game start. A legionary data is created based on settings to substitute it.
		LegionaryRawData evocatusRawData;
		/// <summary>
		/// Both flags are false until the player picks someone, and they are never true at the same
		/// time.
		/// </summary>
		bool pickedTesserarius;
		bool pickedEvocatus;

		public TransferOptioModel(ITransferOptioConfiguration settings, IPrincipalisRank rankOptio,
			PersonGenerationHelpersFactory helpersFactory, EntityAccessor entityAccessor, SceneChanger nextScene)
		{
			this.settings = settings;
			this.rankOptio = rankOptio;
			this.helpersFactory = helpersFactory;
			this.entityAccessor = entityAccessor;
			this.nextScene = nextScene;

			pickedTesserarius = false;
			pickedEvocatus = false;
			// Must come after helpersFactory is set, because InitEvocatus uses it to build the
			// name picker and comparers.
			evocatusRawData = InitEvocatus(this.settings.CandidateEvocatus);
		}

		/// <summary>
		/// The controller uses this to decide whether the Done button is enabled.
		/// </summary>
		public bool PickedAnyone { get { return pickedTesserarius || pickedEvocatus; } }

		public CandidateForDisplay GetTesserariusForDisplay()
		{
			// Reads the century's tesserarius fresh on every call, so the display reflects the
			// century at that moment.
			Legionary existingTesserarius = entityAccessor.GetCenturyAccessor().GetCenturyPeople().Tesserarius.Legionary;
			// Current skills come from the levelable's plain values, and potential skills come
			// from each levelable skill's PotentialValue.
			ISkillSetLevelable tesseriusSkillsLevelable = existingTesserarius.TrainablePerson.Skills;
			// We get the current skill set of the existing tesserarius
			IReadableLegionarySkillSet newSkillsCurrent = new ModifiableLegionarySkillSet(
				tesseriusSkillsLevelable.Discipline,
				tesseriusSkillsLevelable.Javelin,
				tesseriusSkillsLevelable.Shield,
				tesseriusSkillsLevelable.ShortSword
			);
			// Then we get the potential skill set of the existing tesserarius
			IReadableLegionarySkillSet newSkillsPotential = new ModifiableLegionarySkillSet(
				tesseriusSkillsLevelable.LevelableDiscipline.PotentialValue,
				tesseriusSkillsLevelable.LevelableJavelin.PotentialValue,
				tesseriusSkillsLevelable.LevelableShield.PotentialValue,
				tesseriusSkillsLevelable.LevelableShortSword.PotentialValue
			);

			return new CandidateForDisplay(existingTesserarius.ContainedCharacter.Id.ToString(),
				existingTesserarius.LegionaryName.GetCharacterName(),
				existingTesserarius.ContainedCharacter.Attributes,
				newSkillsCurrent,
				newSkillsPotential);
		}

		/// <summary>
		/// Uses the id from the settings and the name generated at construction, so repeated calls
		/// show the same candidate.
		/// </summary>
		public CandidateForDisplay GetEvocatusForDisplay()
		{
			return new CandidateForDisplay(settings.CandidateEvocatus.CandidateId,
				evocatusRawData.LegionaryName.GetCharacterName(),
				evocatusRawData.Attributes,
				evocatusRawData.SkillsCurrent,
				evocatusRawData.SkillsPotential);
		}

		public int GetOpinionChangeForTesserarius()
		{
			return settings.TroopOpinionTesserarius;
		}

		public int GetOpinionChangeForEvocatus()
		{
			return settings.TroopOpinionEvocatus;
		}

		/// <summary>
		/// Picking one candidate clears the other, so FinalizeChoice acts on the latest pick.
		/// </summary>
		public void PickTesserarius()
		{
			pickedTesserarius = true;
			pickedEvocatus = false;
		}

		public void PickEvocatus()
		{
			pickedEvocatus = true;
			pickedTesserarius = false;
		}

		public void FinalizeChoice()
		{
			PrincipalisAssigner principalisAssigner = helpersFactory.GetPrincipalisAssigner();
			int opinionChange = 0;
			if (pickedTesserarius)
			{
				// The existing tesserarius is unassigned and promoted to optio.
				Legionary newOptio = principalisAssigner.UnassignTesserarius();
				// UnassignTesserarius returns the legionary it removed, and that same legionary is
				// then promoted to the optio rank.
				principalisAssigner.PromotePrincipalis(newOptio, rankOptio);
				opinionChange = GetOpinionChangeForTesserarius();
			}
			else if (pickedEvocatus)
			{
				// The legionary is built from the raw data prepared at construction, including the
				// name picked then.
				LegionaryCreator creator = helpersFactory.GetLegionaryCreator();
				//The evocatus is created from scratch.
				Legionary newOptio = creator.CreateLegionary(evocatusRawData);
				// The new optio is assigned and its reference is added to the Century People class.
				principalisAssigner.AssignNewPrincipalis(newOptio, rankOptio);
				opinionChange = GetOpinionChangeForEvocatus();
			}
			else
			{
				// Returning here skips both the opinion change and the scene change.
				Debug.LogWarning("Finalization request with no appointed optio.");
				return;
			}
			// Change in opinion caused by new optio
			entityAccessor.GetPlayerAccessor().GetOpinions().Troop.ModifyXp(opinionChange);

			// Go to the destination scene
			nextScene.GoToDestinationScene();
		}

		/// <summary>
		/// Passes the player-name comparer and the legionary-name comparer to the name picker, and
		/// takes the attributes and both skill sets unchanged from the candidate data.
		/// </summary>
		private LegionaryRawData InitEvocatus(OptioCandidateData candidateEvocatus)
		{
			var legNamePicker = helpersFactory.MakeNamePicker();
			var playerNameComparer = helpersFactory.MakePlayerNameComparer();
			var existingLegionariesComparer = helpersFactory.MakeLegionaryNameComparer();
			return new LegionaryRawData(legNamePicker.PickName(playerNameComparer, existingLegionariesComparer),
				candidateEvocatus.Attributes,
				candidateEvocatus.SkillsCurrent,
				candidateEvocatus.SkillsPotential);
		}
	}
}
