/*
 * Plays a configured sound through the SFX player each time the given assignment model raises
 * AssignmentChanged. The subscription is made in the constructor, and no reference to the model is
 * kept.
 */
using Vellezo.Cent.Audio;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseAssignmentSfx
    {
        private AudioWrapperSfx sfxPlayer;
        private AudioEvent assignmentChangedSound;

        public ExpertiseAssignmentSfx(
            ExpertiseAssignmentModel model,
            AudioWrapperSfx sfxPlayer,
            AudioEvent assignmentChangedSound
        )
        {
            this.sfxPlayer = sfxPlayer;
            this.assignmentChangedSound = assignmentChangedSound;

            model.AssignmentChanged += Model_AssignmentChanged;
        }
        
        private void Model_AssignmentChanged(object sender, System.EventArgs e)
        {
            sfxPlayer.Play(assignmentChangedSound);
        }
    }
}
