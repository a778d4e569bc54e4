/*
 * Supplies score thresholds and per-locale question sets to connectors at initialization.
 */
namespace Dorvinor.vgoSSR.Connectors
{
    public interface ISSPRSystem
    {
        int SuccessThreshold { get; }
        int FailureThreshold { get; }
        Question[] GetLocalizedQuestions(string locale);

    }
}
