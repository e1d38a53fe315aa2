public partial class DSP
{
/// <summary>
/// Stopwatch on the Windows performance counter used by DSNP for fast-playback timing and state
/// waits. Before Start is called, ElapsedSec measures from the counter's origin.
/// </summary>
public class TimeCounter
{
    private long startCounter;

    /// <summary>
    /// ハードウェアの高性能カウンタの時間
    /// </summary>
    /// <param name="lpPerformanceCount"></param>
    /// <returns></returns>
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);

    /// <summary>
    /// ハードウェアの高性能カウンタの精度
    /// </summary>
    /// <param name="lpFrequency"></param>
    /// <returns></returns>
    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern bool QueryPerformanceFrequency(ref long lpFrequency);


    /// <summary>
    /// 開始
    /// </summary>
    public void Start()
    {
        QueryPerformanceCounter(ref startCounter);
    }

    /// <summary>
    /// ストップウォッチで時間を取得
    /// </summary>
    /// <returns></returns>
    public double ElapsedSec()
    {
        long endCounter = 0;
        QueryPerformanceCounter(ref endCounter);
        long tickPerSec = 0;
        QueryPerformanceFrequency(ref tickPerSec);
        // Counts over counts per second: 5,000,000 counts at 10,000,000 per second give 0.5 s.
        return (double)(endCounter - startCounter) / tickPerSec;
    }

}
}
