// Plain stand-in for Unity's SystemInfo: this machine's figures, settable by the host.
namespace UnityEngine
{
    public static class SystemInfo
    {
        /// <summary>
        /// In megabytes.
        /// </summary>
        public static int systemMemorySize { get; set; } = (int)(System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1048576);

        public static int processorCount { get; set; } = System.Environment.ProcessorCount;
    }
}
