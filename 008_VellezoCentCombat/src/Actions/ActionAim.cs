/*
 * Bundles an action's performer with its optional fighter and body-part targets. The performer is
 * fixed at construction, while Target and BpTarget stay null until callers set them.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions
{
    public class ActionAim
    {
        private IFighter performer;
        private IFighter target;
        private IBodyPart bpTarget;

        public ActionAim(IFighter performer)
        {
            Performer = performer;
        }

        public IFighter Performer { get => performer; private set => performer = value; }
        public IFighter Target { get => target; set => target = value; }
        public IBodyPart BpTarget { get => bpTarget; set => bpTarget = value; }
    }
}
