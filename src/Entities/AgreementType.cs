namespace DAL.Entities
{
    /// <summary>
    /// The kind of an agreement.
    /// </summary>
    public enum AgreementType
    {
    }
}
