namespace DAL.Entities
{
    /// <summary>
    /// The kind of a flat's expense.
    /// </summary>
    public enum ExpensesType
    {
    }
}
