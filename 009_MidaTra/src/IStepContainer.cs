/*
 * Contract for anything holding jaw steps, with a validation call that reports an error message.
 */
namespace MidaTra
{
    public interface IStepContainer
    {
        bool EqualSteps { get; set; }

        short NumberSteps { get; set; }

        JawStep[] Steps { get; set; }

        bool ValidateSteps(out string Error);
    }
}
