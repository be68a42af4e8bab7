namespace Common.Enums
{
    /// <summary>
    /// The group a meter reading belongs to.
    /// </summary>
    public enum MeterCategory
    {
    }
}
