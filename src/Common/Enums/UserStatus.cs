namespace Common.Enums
{
    /// <summary>
    /// The state of a user's account.
    /// </summary>
    public enum UserStatus
    {
    }
}
