namespace Performance
{
    /// <summary>
    /// Slowest first, so a lower value is a slower device.
    /// </summary>
    public enum DevicePerformanceClass
    {
        Low,
        Medium,
        High
    }
}
