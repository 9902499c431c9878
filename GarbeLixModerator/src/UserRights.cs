namespace GarbeLix.Moderator
{
    /// <summary>
    /// Rights bits the e-mail detail tabs test: 8192 lets a user see how an e-mail was processed.
    /// </summary>
    public enum UserRights
    {
        MdrEmailIpUser = 8192
    }
}
