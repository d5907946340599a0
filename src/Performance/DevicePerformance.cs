using System;
using UnityEngine;

namespace Performance
{
    /// <summary>
    /// Rates the device from its memory and processors. Instance is never null.
    /// </summary>
    public class DevicePerformance
    {
        public static DevicePerformance Instance { get; } = new DevicePerformance();

        public DevicePerformanceClass PerformanceClass { get; private set; }

        public event Action PerformanceInitialized;

        /// <summary>
        /// Low under 1024 MB or 2 processors, Medium under 3072 MB or 4 processors, else High.
        /// </summary>
        public void Initialize()
        {
            int memory = SystemInfo.systemMemorySize;
            int processors = SystemInfo.processorCount;

            if (memory < 1024 || processors < 2)
            {
                PerformanceClass = DevicePerformanceClass.Low;
            }
            else if (memory < 3072 || processors < 4)
            {
                PerformanceClass = DevicePerformanceClass.Medium;
            }
            else
            {
                PerformanceClass = DevicePerformanceClass.High;
            }

            if (PerformanceInitialized != null)
            {
                PerformanceInitialized.Invoke();
            }
        }

        public bool ClassSlowerEqual(DevicePerformanceClass performanceClass)
        {
            return PerformanceClass <= performanceClass;
        }
    }
}
