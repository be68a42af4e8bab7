namespace Common.Interfaces
{
    /// <summary>
    /// A record keyed by an int Id.
    /// </summary>
    public interface IEntity
    {
        int Id { get; set; }
    }
}
