/*
 * History of exclusive listeners built on PiledList, constructed with the item it falls back to.
 */
using Vellezo.Cent.Common.Collections;

namespace Vellezo.Cent.Common.Input
{
    public class InputListenerHistory : PiledList<IInputListenerExclusive>
    {
        public InputListenerHistory(IInputListenerExclusive defaultItem) : base(defaultItem)
        {
        }
    }
}
