namespace Common.Enums
{
    /// <summary>
    /// What a meter measures.
    /// </summary>
    public enum MeterType
    {
    }
}
