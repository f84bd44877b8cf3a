/*
 * Plays the assignment sound whenever the model reports points spent or regained. The model
 * reference is not stored and is used only to subscribe in the constructor.
 */
using Vellezo.Cent.Audio;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
  public class PlayerAbilitiesAssignmentSfx
  {
    private AudioEvent assignmentSound;
    private AudioWrapperSfx sfxAudioPlayer;

    public PlayerAbilitiesAssignmentSfx (IPlayerAbilitiesAssignment model, AudioWrapperSfx sfxAudioPlayer, AudioEvent assignmentSound)
    {
      this.sfxAudioPlayer = sfxAudioPlayer;
      this.assignmentSound = assignmentSound;

      model.PointsSpent += Model_PointsSpent;
      model.PointsRegained += Model_PointsRegained;
    }

    private void Model_PointsSpent (object sender, EventArgs e)
    {
      PointsTransaction ();
    }

    private void Model_PointsRegained (object sender, EventArgs e)
    {
      PointsTransaction ();
    }

    /// <summary>
    /// Both events share this path, so spending and refunding a point sound the same.
    /// </summary>
    private void PointsTransaction ()
    {
      sfxAudioPlayer.Play (assignmentSound);
    }
  }
}
