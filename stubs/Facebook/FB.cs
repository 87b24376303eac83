// Stand-in for the Facebook SDK (FB): it never signs in, so there is no user id.
public static class FB
{
    public static string UserId
    {
        get { return string.Empty; }
    }
}
