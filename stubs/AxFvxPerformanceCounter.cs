// Stand-in for the vision library's timer control (AxFVXCOMPERFORMANCECOUNTERLib.AxFvxPerformanceCounter),
// written from GSBlob's calls: the time between StartCount and StopCount, in milliseconds.
using System.Diagnostics;
using FvxStandIn;

namespace AxFVXCOMPERFORMANCECOUNTERLib
{
    public class AxFvxPerformanceCounter : AxFvxControl
    {
        private Stopwatch m_watch = new Stopwatch();

        public void StartCount()
        {
            m_watch.Restart();
        }

        public void StopCount(ref double dblTime)
        {
            m_watch.Stop();
            dblTime = m_watch.Elapsed.TotalMilliseconds;
        }
    }
}
