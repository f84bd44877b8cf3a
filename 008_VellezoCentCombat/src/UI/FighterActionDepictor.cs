/*
 * Plays the visual and sound feedback for the results of combat actions on one fighter. Each
 * public Depict method picks one ActionDepiction from the serialized set and passes it to
 * PlayDepiction. PlayDepiction swaps the animator's sprites, starts the animation and, when the
 * depiction has an audio event, plays that sound after the depiction's delay. Awake caches the
 * sound-effect player from audioService, so no depiction should be played before Awake has run.
 */
using System.Collections;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Combat.Actions.Depiction;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
	public class FighterActionDepictor : MonoBehaviour
	{
		[SerializeField]
		private ImageAnimator imageAnimator;

		[Space]
		[SerializeField]
		private AudioService audioService;
		
		[Space]
		[SerializeField]
		private ActionDepictionSet actionDepictions;

		/// <summary>
		/// Taken from audioService in Awake and used only by PlayAudio.
		/// </summary>
		private AudioWrapperSfx sfxPlayer;
		
		public void DepictVictimHit()
		{
			PlayDepiction(actionDepictions.VictimHit);
		}
		
		public void DepictVictimPartialHit()
		{
			PlayDepiction(actionDepictions.VictimHitPartial);
		}
		
		/// <summary>
		/// isMetal selects the metal variant of the armor-hit depiction instead of the plain one.
		/// </summary>
		public void DepictVictimArmorHit(bool isMetal)
		{
			if (isMetal)
			{
				PlayDepiction(actionDepictions.VictimHitArmorMetal);
			}
			else
			{
				PlayDepiction(actionDepictions.VictimHitArmor);
			}
		}
		
		/// <summary>
		/// Uses the same metal or plain choice as DepictVictimArmorHit, but for partial hits.
		/// </summary>
		public void DepictVictimPartialArmorHit(bool isMetal)
		{
			if (isMetal)
			{
				PlayDepiction(actionDepictions.VictimHitPartialArmorMetal);
			}
			else
			{
				PlayDepiction(actionDepictions.VictimHitPartialArmor);
			}
		}

		public void DepictVictimHardPressed()
		{
			PlayDepiction(actionDepictions.VictimHardPressed);
		}

		public void DepictDefended()
		{
			PlayDepiction(actionDepictions.VictimDefended);
		}

		public void DepictStrikeFailed()
		{
			PlayDepiction(actionDepictions.StrikeFailed);
		}
		
		public void DepictFeintFailed()
		{
			PlayDepiction(actionDepictions.FeintFailed);
		}
		
		public void DepictFeindDefended()
		{
		}
		
		public void DepictFeintVictimResisted()
		{
			PlayDepiction(actionDepictions.FeintVictimResisted);
		}
		
		public void DepictFeintVictimDeceived()
		{
			PlayDepiction(actionDepictions.FeintVictimDeceived);
		}

		public void DepictBashFailed()
		{
			PlayDepiction(actionDepictions.BashFailed);
		}

		public void DepictBashResisted()
		{
			PlayDepiction(actionDepictions.BashResisted);
		}

		public void DepictBashVictimDefended()
		{
		}

		public void DepictBashVictimResisted()
		{
			PlayDepiction(actionDepictions.BashVictimResisted);
		}

		public void DepictBashVictimSmashed()
		{
			PlayDepiction(actionDepictions.BashVictimSmashed);
		}
		
		public void DepictTrickFailed()
		{
			PlayDepiction(actionDepictions.TrickFailed);
		}
		
		public void DepictTrickSucceeded()
		{
		}

		public void DepictTrickVictimDeceived()
		{
			PlayDepiction(actionDepictions.TrickVictimDeceived);
		}

		public void DepictIntimidateFailed()
		{
			PlayDepiction(actionDepictions.IntimidateFailed);
		}

		public void DepictIntimidateVictimScared()
		{
			PlayDepiction(actionDepictions.IntimidateVictimScared);
		}

		public void DepictRecoverFailed()
		{
			PlayDepiction(actionDepictions.RecoverFailed);
		}

		public void DepictRecoverSucceeded()
		{
			PlayDepiction(actionDepictions.Recovered);
		}

		public void DepictDefensiveFocusInitiated()
		{
			PlayDepiction(actionDepictions.DefensiveFocusInitiated);
		}

		public void DepictPrepareAttackFailed()
		{
			PlayDepiction(actionDepictions.PrepareAttackFailed);
		}

		public void DepictPrepareAttackSucceeded()
		{
			PlayDepiction(actionDepictions.PrepareAttackSucceeded);
		}

		public void DepictRecoupFocusInitiated()
		{
			PlayDepiction(actionDepictions.RecoupFocusInitiated);
		}
		
		public void DepictProtectAlliesInitiated()
		{
			PlayDepiction(actionDepictions.ProtectAlliesInitiated);
		}
		
		private void Awake()
		{
			sfxPlayer = audioService.SfxPlayer;
		}

		/// <summary>
		/// The sprites are replaced before the animation is launched, so the new animation shows
		/// the new frames. A depiction without an AudioEvent only animates.
		/// </summary>
		private void PlayDepiction(ActionDepiction depiction)
		{
			imageAnimator.SetSprites(depiction.Sprites);
			imageAnimator.LaunchAnimation(1);

			if (depiction.AudioEvent != null)
			{
				StartCoroutine(PlayAudio(depiction));
			}
		}
		
		/// <summary>
		/// WaitForSeconds uses scaled game time. Each depiction starts its own coroutine and none
		/// is stopped, so sounds from quick successive depictions can overlap.
		/// </summary>
		private IEnumerator PlayAudio(ActionDepiction depiction)
		{
			yield return new WaitForSeconds(depiction.Delay);
			sfxPlayer.Play(depiction.AudioEvent);
		}
		
		private void OnValidate()
		{
		}
	}
}
