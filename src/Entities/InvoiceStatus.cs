namespace DAL.Entities
{
    /// <summary>
    /// The state of an invoice.
    /// </summary>
    public enum InvoiceStatus
    {
    }
}
