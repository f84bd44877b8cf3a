/*
 * Produces starting integer values for the four skills of a generated person: discipline, javelin,
 * shield and sword.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining
{
    public interface IPersonGenerationInitialSkillsProducer
    {
        int ProduceDiscipline();

        int ProduceJavelin();

        int ProduceShield();

        int ProduceSword();
    }
}
