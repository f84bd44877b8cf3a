/*
 * Exposes training statistics and training plan flags to Dialogue System Lua as global functions
 * prefixed "Tr", so dialogue conditions and scripts can test how training has gone. OnEnable
 * registers each function against this component instance, and OnDisable removes the same names,
 * so the functions exist only while the component is enabled. Most queries fetch the player's or
 * the troop's history through the serialized accessor, average one intensity register over
 * historyTurns, and then either compare that average with a threshold passed from Lua or return it
 * as a number. An invalid average makes comparisons false and numeric results 0. Two queries read
 * flags from the current training plans instead of history.
 */
using System.Linq.Expressions;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Common.General;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
	public class LuaTrainingQuery : MonoBehaviour
	{
		#region Fields
		
		/// <summary>
		/// Every query goes through this reference with no null check, so it must be assigned in
		/// the inspector before any registered Lua function is called.
		/// </summary>
		[SerializeField] private TrainingAccessor trainingAccessor;
		/// <summary>
		/// Passed unchanged to IntensityRegister.GetAverage by every averaged query; DrillTurns and
		/// the two plan flags do not use it.
		/// </summary>
		[Tooltip("How many turns must we go back when querying the training history")]
		[SerializeField] private int historyTurns;
		
		#endregion
		
		#region Messages

		/// <summary>
		/// SymbolExtensions.GetMethodInfo uses the lambda only to pick out the method, so the 0
		/// arguments just satisfy the parameter lists. Parameters and numeric results are doubles
		/// to match Lua's number type, which is also why DrillTurns returns a double rather than an
		/// int.
		/// </summary>
		private void OnEnable()
		{
			// Drill queries read only the troop history; there is no player-side drill query.
			Lua.RegisterFunction( "TrDrillMin", this, SymbolExtensions.GetMethodInfo( ( ) => DrillMin( 0 ) ) );
			Lua.RegisterFunction( "TrDrillMax", this, SymbolExtensions.GetMethodInfo( ( ) => DrillMax( 0 ) ) );
			Lua.RegisterFunction( "TrDrillTurns", this, SymbolExtensions.GetMethodInfo( ( ) => DrillTurns( ) ) );
			
			// Names without the Century suffix read the player history, and those with it read the
			// troop history. The Value variants return the average itself rather than a pass or
			// fail.
			Lua.RegisterFunction( "TrSwordMin", this, SymbolExtensions.GetMethodInfo( ( ) => SwordMin( 0 ) ) );
			Lua.RegisterFunction( "TrSwordMax", this, SymbolExtensions.GetMethodInfo( ( ) => SwordMax( 0 ) ) );
			Lua.RegisterFunction( "TrSwordValue", this, SymbolExtensions.GetMethodInfo( ( ) => SwordValue( ) ) );
			Lua.RegisterFunction( "TrSwordValueCentury", this, SymbolExtensions.GetMethodInfo( ( ) => SwordValueCentury( ) ) );
			Lua.RegisterFunction( "TrSwordMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => SwordMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrSwordMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => SwordMaxCentury( 0 ) ) );
			Lua.RegisterFunction( "TrShieldMin", this, SymbolExtensions.GetMethodInfo( ( ) => ShieldMin( 0 ) ) );
			Lua.RegisterFunction( "TrShieldMax", this, SymbolExtensions.GetMethodInfo( ( ) => ShieldMax( 0 ) ) );
			Lua.RegisterFunction( "TrShieldValue", this, SymbolExtensions.GetMethodInfo( ( ) => ShieldValue( ) ) );
			Lua.RegisterFunction( "TrShieldValueCentury", this, SymbolExtensions.GetMethodInfo( ( ) => ShieldValueCentury( ) ) );
			Lua.RegisterFunction( "TrShieldMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => ShieldMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrShieldMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => ShieldMaxCentury( 0 ) ) );
			
			Lua.RegisterFunction( "TrJavelinMin", this, SymbolExtensions.GetMethodInfo( ( ) => JavelinMin( 0 ) ) );
			Lua.RegisterFunction( "TrJavelinMax", this, SymbolExtensions.GetMethodInfo( ( ) => JavelinMax( 0 ) ) );
			Lua.RegisterFunction( "TrJavelinMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => JavelinMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrJavelinMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => JavelinMaxCentury( 0 ) ) );
			
			Lua.RegisterFunction( "TrStrengthMin", this, SymbolExtensions.GetMethodInfo( ( ) => StrengthMin( 0 ) ) );
			Lua.RegisterFunction( "TrStrengthMax", this, SymbolExtensions.GetMethodInfo( ( ) => StrengthMax( 0 ) ) );
			Lua.RegisterFunction( "TrStrengthMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => StrengthMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrStrengthMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => StrengthMaxCentury( 0 ) ) );
			
			Lua.RegisterFunction( "TrConstitutionMin", this, SymbolExtensions.GetMethodInfo( ( ) => ConstitutionMin( 0 ) ) );
			Lua.RegisterFunction( "TrConstitutionMax", this, SymbolExtensions.GetMethodInfo( ( ) => ConstitutionMax( 0 ) ) );
			Lua.RegisterFunction( "TrConstitutionMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => ConstitutionMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrConstitutionMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => ConstitutionMaxCentury( 0 ) ) );
			
			Lua.RegisterFunction( "TrQuicknessMin", this, SymbolExtensions.GetMethodInfo( ( ) => QuicknessMin( 0 ) ) );
			Lua.RegisterFunction( "TrQuicknessMax", this, SymbolExtensions.GetMethodInfo( ( ) => QuicknessMax( 0 ) ) );
			Lua.RegisterFunction( "TrQuicknessMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => QuicknessMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrQuicknessMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => QuicknessMaxCentury( 0 ) ) );
			
			Lua.RegisterFunction( "TrCoordinationMin", this, SymbolExtensions.GetMethodInfo( ( ) => CoordinationMin( 0 ) ) );
			Lua.RegisterFunction( "TrCoordinationMax", this, SymbolExtensions.GetMethodInfo( ( ) => CoordinationMax( 0 ) ) );
			Lua.RegisterFunction( "TrCoordinationMinCentury", this, SymbolExtensions.GetMethodInfo( ( ) => CoordinationMinCentury( 0 ) ) );
			Lua.RegisterFunction( "TrCoordinationMaxCentury", this, SymbolExtensions.GetMethodInfo( ( ) => CoordinationMaxCentury( 0 ) ) );
			
			// Administration and Nurturing are registered only in their player-history form.
			Lua.RegisterFunction( "TrAdministrationMin", this, SymbolExtensions.GetMethodInfo( ( ) => AdministrationMin( 0 ) ) );
			Lua.RegisterFunction( "TrAdministrationMax", this, SymbolExtensions.GetMethodInfo( ( ) => AdministrationMax( 0 ) ) );
			
			Lua.RegisterFunction( "TrNurturingMin", this, SymbolExtensions.GetMethodInfo( ( ) => NurturingMin( 0 ) ) );
			Lua.RegisterFunction( "TrNurturingMax", this, SymbolExtensions.GetMethodInfo( ( ) => NurturingMax( 0 ) ) );
			
			// The Lua name "Duties" maps to the troop history's OtherDuties register.
			Lua.RegisterFunction( "TrDutiesMin", this, SymbolExtensions.GetMethodInfo( ( ) => DutiesMin( 0 ) ) );
			Lua.RegisterFunction( "TrDutiesMax", this, SymbolExtensions.GetMethodInfo( ( ) => DutiesMax( 0 ) ) );
			
			Lua.RegisterFunction( "TrIsShareHardships", this, SymbolExtensions.GetMethodInfo( ( ) => IsShareHardships( ) ) );
			Lua.RegisterFunction( "TrIsArtillery", this, SymbolExtensions.GetMethodInfo( ( ) => IsArtillery( ) ) );
		}

		/// <summary>
		/// This list must match the names registered in OnEnable. A name registered there but
		/// missing here stays bound to this component after it is disabled.
		/// </summary>
		private void OnDisable()
		{
			Lua.UnregisterFunction( "TrDrillMin" );
			Lua.UnregisterFunction( "TrDrillMax" );
			Lua.UnregisterFunction( "TrDrillTurns" );
			
			Lua.UnregisterFunction( "TrSwordMin" );
			Lua.UnregisterFunction( "TrSwordMax" );
			Lua.UnregisterFunction( "TrSwordValue" );
			Lua.UnregisterFunction( "TrSwordValueCentury" );
			Lua.UnregisterFunction( "TrSwordMinCentury" );
			Lua.UnregisterFunction( "TrSwordMaxCentury" );
			Lua.UnregisterFunction( "TrShieldMin" );
			Lua.UnregisterFunction( "TrShieldMax" );
			Lua.UnregisterFunction( "TrShieldValue" );
			Lua.UnregisterFunction( "TrShieldValueCentury" );
			Lua.UnregisterFunction( "TrShieldMinCentury" );
			Lua.UnregisterFunction( "TrShieldMaxCentury" );
			
			Lua.UnregisterFunction( "TrJavelinMin" );
			Lua.UnregisterFunction( "TrJavelinMax" );
			Lua.UnregisterFunction( "TrJavelinMinCentury" );
			Lua.UnregisterFunction( "TrJavelinMaxCentury" );
			
			Lua.UnregisterFunction( "TrStrengthMin" );
			Lua.UnregisterFunction( "TrStrengthMax" );
			Lua.UnregisterFunction( "TrStrengthMinCentury" );
			Lua.UnregisterFunction( "TrStrengthMaxCentury" );
			
			Lua.UnregisterFunction( "TrConstitutionMin" );
			Lua.UnregisterFunction( "TrConstitutionMax" );
			Lua.UnregisterFunction( "TrConstitutionMinCentury" );
			Lua.UnregisterFunction( "TrConstitutionMaxCentury" );
			
			Lua.UnregisterFunction( "TrQuicknessMin" );
			Lua.UnregisterFunction( "TrQuicknessMax" );
			Lua.UnregisterFunction( "TrQuicknessMinCentury" );
			Lua.UnregisterFunction( "TrQuicknessMaxCentury" );
			
			Lua.UnregisterFunction( "TrCoordinationMin" );
			Lua.UnregisterFunction( "TrCoordinationMax" );
			Lua.UnregisterFunction( "TrCoordinationMinCentury" );
			Lua.UnregisterFunction( "TrCoordinationMaxCentury" );
			
			Lua.UnregisterFunction( "TrAdministrationMin" );
			Lua.UnregisterFunction( "TrAdministrationMax" );
			
			Lua.UnregisterFunction( "TrNurturingMin" );
			Lua.UnregisterFunction( "TrNurturingMax" );
			
			Lua.UnregisterFunction( "TrDutiesMin" );
			Lua.UnregisterFunction( "TrDutiesMax" );
			
			Lua.UnregisterFunction( "TrIsShareHardships" );
			Lua.UnregisterFunction( "TrIsArtillery" );
		}

		#endregion
		
		#region Lua queries

		/// <summary>
		/// Passes when the troop's drill average is at least targetAvg. For example, an average of
		/// 3.5 makes TrDrillMin(3) true and TrDrillMax(3) false.
		/// </summary>
		private bool DrillMin( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Drill ), targetAvg );
		}
		
		private bool DrillMax( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Drill ), targetAvg );
		}

		/// <summary>
		/// Counts every entry in the drill history, regardless of historyTurns, so it can be larger
		/// than the window that the drill averages cover.
		/// </summary>
		private double DrillTurns( )
		{
			return GetTroopHistory().Drill.History.Count;
		}

		private bool SwordMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Sword ), targetAvg );
		}
		
		private bool SwordMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Sword ), targetAvg );
		}

		/// <summary>
		/// An invalid average and a real average of 0 both come back as 0, so a Lua script that
		/// needs to tell them apart should use TrSwordMin or TrSwordMax, which fail on invalid
		/// data.
		/// </summary>
		private double SwordValue( )
		{
			return ExtractAverage( GetAverage( GetPlayerHistory().Sword ) );
		}

		/// <summary>
		/// Same as SwordValue, but averaged over the troop's sword register.
		/// </summary>
		private double SwordValueCentury( )
		{
			return ExtractAverage( GetAverage( GetTroopHistory().Sword ) );
		}

		/// <summary>
		/// Compares the troop's sword average rather than the player's, using the same inclusive
		/// bound and the same invalid-average rule as SwordMin.
		/// </summary>
		private bool SwordMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Sword ), targetAvg );
		}
		
		private bool SwordMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Sword ), targetAvg );
		}

		private bool ShieldMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Shield ), targetAvg );
		}

		private bool ShieldMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Shield ), targetAvg );
		}
		
		/// <summary>
		/// Returns the player's shield average, or 0 when the average is not valid.
		/// </summary>
		private double ShieldValue( )
		{
			return ExtractAverage( GetAverage( GetPlayerHistory().Shield ) );
		}
		
		private double ShieldValueCentury( )
		{
			return ExtractAverage( GetAverage( GetTroopHistory().Shield ) );
		}

		private bool ShieldMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Shield ), targetAvg );
		}
		
		private bool ShieldMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Shield ), targetAvg );
		}

		/// <summary>
		/// Javelin, like the attribute queries that follow, has player and Century forms for Min
		/// and Max but no Value form.
		/// </summary>
		private bool JavelinMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Javelin ), targetAvg );
		}
		
		private bool JavelinMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Javelin ), targetAvg );
		}

		private bool JavelinMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Javelin ), targetAvg );
		}
		
		private bool JavelinMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Javelin ), targetAvg );
		}

		private bool StrengthMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Strength ), targetAvg );
		}
		
		private bool StrengthMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Strength ), targetAvg );
		}

		private bool StrengthMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Strength ), targetAvg );
		}
		
		private bool StrengthMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Strength ), targetAvg );
		}

		private bool ConstitutionMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Constitution ), targetAvg );
		}
		
		private bool ConstitutionMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Constitution ), targetAvg );
		}

		private bool ConstitutionMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Constitution ), targetAvg );
		}
		
		private bool ConstitutionMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Constitution ), targetAvg );
		}

		private bool QuicknessMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Quickness ), targetAvg );
		}
		
		private bool QuicknessMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Quickness ), targetAvg );
		}

		private bool QuicknessMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Quickness ), targetAvg );
		}
		
		private bool QuicknessMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Quickness ), targetAvg );
		}

		private bool CoordinationMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Coordination ), targetAvg );
		}
		
		private bool CoordinationMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Coordination ), targetAvg );
		}

		private bool CoordinationMinCentury( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().Coordination ), targetAvg );
		}
		
		private bool CoordinationMaxCentury( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().Coordination ), targetAvg );
		}

		private bool AdministrationMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Administration ), targetAvg );
		}
		
		private bool AdministrationMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Administration ), targetAvg );
		}

		private bool NurturingMin( double targetAvg )
		{
			return IsMin( GetAverage( GetPlayerHistory().Nurturing ), targetAvg );
		}
		
		private bool NurturingMax( double targetAvg )
		{
			return IsMax( GetAverage( GetPlayerHistory().Nurturing ), targetAvg );
		}

		/// <summary>
		/// Checks the troop's OtherDuties average over historyTurns against the threshold.
		/// </summary>
		private bool DutiesMin( double targetAvg )
		{
			return IsMin( GetAverage( GetTroopHistory().OtherDuties ), targetAvg );
		}
		
		private bool DutiesMax( double targetAvg )
		{
			return IsMax( GetAverage( GetTroopHistory().OtherDuties ), targetAvg );
		}

		/// <summary>
		/// Reads the current player plan rather than the history, so historyTurns plays no part in
		/// the result.
		/// </summary>
		private bool IsShareHardships( )
		{
			return GetPlayerPlan().Hardship.IsActive;
		}
		
		/// <summary>
		/// Reads the artillery flag from the drill section of the current troop plan.
		/// </summary>
		private bool IsArtillery( )
		{
			return GetTroopPlan().Drill.IsArtilleryActive;
		}
		
		#endregion
		
		#region Utilities

		/// <summary>
		/// Single place where historyTurns is applied. Changing the averaging window here changes
		/// every Min, Max and Value query at once.
		/// </summary>
		private ValidatedAverage<double> GetAverage( IntensityRegister register )
		{
			return register.GetAverage( historyTurns );
		}
		
		/// <summary>
		/// The bound is inclusive, and validity is checked first, so an invalid average fails even
		/// against a threshold of 0. With no valid data, TrSwordMin(0) and TrSwordMax(100) both
		/// return false.
		/// </summary>
		private bool IsMin( ValidatedAverage<double> average, double minTarget )
		{
			return average.IsValid && average.Average >= minTarget;
		}
		
		/// <summary>
		/// The check passes when the average is at or below maxTarget, so an average of 2.0
		/// against 2.0 passes both IsMin and IsMax.
		/// </summary>
		private bool IsMax( ValidatedAverage<double> average, double maxTarget )
		{
			// As in IsMin, an invalid average fails before Average is compared.
			return average.IsValid && average.Average <= maxTarget;
		}
		
		/// <summary>
		/// For example, a valid average of 2.75 returns 2.75, while any invalid average returns 0
		/// whatever value its Average field holds.
		/// </summary>
		private double ExtractAverage( ValidatedAverage<double> average )
		{
			if ( !average.IsValid )
				return 0;

			return average.Average;
		}
		
		/// <summary>
		/// Each call asks the accessor again and nothing is cached here, so a query reflects the
		/// history the accessor returns at the moment Lua evaluates it.
		/// </summary>
		private TrainingStatisticsPlayer GetPlayerHistory( )
		{
			return trainingAccessor.GetPlayerAccessor().GetHistory();
		}
		
		/// <summary>
		/// The troop-side counterpart of GetPlayerHistory; it feeds the Drill, Century and Duties
		/// queries.
		/// </summary>
		private TrainingStatisticsCentury GetTroopHistory( )
		{
			return trainingAccessor.GetTroopAccessor().GetHistory();
		}
		
		/// <summary>
		/// Used only by IsShareHardships.
		/// </summary>
		private TrainingPlanPlayer GetPlayerPlan( )
		{
			return trainingAccessor.GetPlayerAccessor().GetTrainingPlan();
		}
		
		/// <summary>
		/// Used only by IsArtillery.
		/// </summary>
		private TrainingPlanTroop GetTroopPlan( )
		{
			return trainingAccessor.GetTroopAccessor().GetTrainingPlan();
		}
		
		#endregion

		private void OnValidate( )
		{
		}
	}
}
