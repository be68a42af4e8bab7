namespace Common.Enums
{
    /// <summary>
    /// The role a user has in the program.
    /// </summary>
    public enum Role
    {
    }
}
