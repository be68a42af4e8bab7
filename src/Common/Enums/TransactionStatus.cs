namespace Common.Enums
{
    /// <summary>
    /// The state of an imported bank transaction.
    /// </summary>
    public enum TransactionStatus
    {
    }
}
