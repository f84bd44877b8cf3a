/*
 * Holds one public integer constant, with the value 2.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Constants 
{
	public class ConstantsHealth 
	{
		public const int CONSTITUTION_MULTIPLIER = 2;
	}
}
