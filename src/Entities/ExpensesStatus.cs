namespace DAL.Entities
{
    /// <summary>
    /// Current expenses are billed each month; archived ones are not.
    /// </summary>
    public enum ExpensesStatus
    {
        Current,
        Archived
    }
}
