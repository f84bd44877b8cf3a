/*
 * Points the inherited id sequence accessor at the sequence stored under KEY.
 */
using Vellezo.Cent.Common.Ids;

namespace Vellezo.Cent.Characters.Ids {

    public class IdSequenceCharacter : IdSequenceAccessor {
        public const string KEY = "CHARACTER";
        protected override string Key => KEY;
    }

}
