/*
 * Produces one Character for each call to MakeCharacter.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
    public interface INpcMaker
    {
        Character MakeCharacter();
    }
}
