using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.AbilitiesAssignment;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
  public class PlayerAbilitiesAssignmentFactory : MonoBehaviour
  {
    [SerializeField]
    private PlayerAbilitiesInitData initData;

    [SerializeField]
    private PlayerAbilitiesAssignmentView view;

    [Space]
    [SerializeField]
    private AudioService audioService;

    [SerializeField]
    private AudioEvent pointsAssignmentSound;


    /// <summary>
    /// Creates a data container that stores the parameters that describe the abilities distribution
    /// </summary>
    public IPlayerAbilitiesAssignment CreateModel ()
    {
      // The second argument is StartValueBravery; every other slot gets the common attribute start
      // value. The order must match the constructor's parameter order.
      ModifiableAttributeSet attributes = new ModifiableAttributeSet (
        initData.StartValueAttribute,
        initData.StartValueBravery,
        initData.StartValueAttribute, 
        initData.StartValueAttribute, 
        initData.StartValueAttribute,
        initData.StartValueAttribute,
        initData.StartValueAttribute,
        initData.StartValueAttribute,
        initData.StartValueAttribute
      );

      // The last two slots both take the melee start value; skillPotentials below follows the same
      // order with the potential values.
      ModifiableLegionarySkillSet skills = new ModifiableLegionarySkillSet(
        initData.StartValueDiscipline,
        initData.StartValueJavelin,
        initData.StartValueMelee,
        initData.StartValueMelee
        );

      ModifiableLegionarySkillSet skillPotentials = new ModifiableLegionarySkillSet(
        initData.StartPotentialDiscipline,
        initData.StartPotentialJavelin,
        initData.StartPotentialMelee,
        initData.StartPotentialMelee
        );

      // The model starts with AttributePoints as the spendable pool.
      return new PlayerAbilitiesAssignment (initData.AttributePoints, attributes, skills, skillPotentials);
    }

    /// <summary>
    /// Creates the controller for the abilities assignment phase. The view supplies the navigator that allows the user to notify the application with respect to the state of the process.
    /// </summary>
    public PlayerAbilitiesAssignmentController CreateController (IPlayerAbilitiesAssignment model)
    {
      // The controller opens the view itself during construction, so calling this shows the step
      // at once.
      return new PlayerAbilitiesAssignmentController (view, model, initData);
    }

    /// <summary>
    /// Creates a controller for the generation of sounds accompanying the distribution of the attributes
    /// </summary>
    public PlayerAbilitiesAssignmentSfx CreateSoundLauncher (IPlayerAbilitiesAssignment model)
    {
      return new PlayerAbilitiesAssignmentSfx (model, audioService.SfxPlayer, pointsAssignmentSound);
    }

    private void OnValidate ()
    {
      
    }
  }
}
