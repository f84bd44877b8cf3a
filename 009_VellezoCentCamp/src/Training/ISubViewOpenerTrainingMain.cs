/*
 * Sub-view opener that opens the training selection and returns its main view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training {
    public interface ISubViewOpenerTrainingMain : ISubViewOpener {

        ITrainingMainView OpenTrainingSelection();
    }
}
