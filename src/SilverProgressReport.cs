/*
 * Accumulates progress toward Total and raises OnProgressChange with the running sum and the total
 * after each report.
 */
namespace Silver.Models;

public class SilverProgressReport
{
    public event Action<int, int> OnProgressChange;

    public int Total { get; set; }
    public int Progress { get; set; }

    public int ProgressPrecentage
    {
        get
        {
            // The decimal cast avoids integer division, so 1 of 3 gives 33; a Total of 0 throws
            // DivideByZeroException.
            return (int)((decimal)Progress / Total * 100);
        }
    }

    public void Report(int progress)
    {
        // The argument is an increment added to the running sum, not an absolute position.
        Progress += progress;
        OnProgressChange?.Invoke(Progress, Total);
    }
}
