namespace Common.Enums
{
    /// <summary>
    /// Open contracts are billed each month; closed ones are not.
    /// </summary>
    public enum RentalContractStatus
    {
        Open,
        Closed
    }
}
