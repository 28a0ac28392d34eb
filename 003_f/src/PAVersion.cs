/// <summary>
/// Holds fixed version and build-time strings as static read-only fields.
/// </summary>
public static class PAVersion
{
    public static readonly string version = "1.24.1";
    public static readonly string builddate = "03-22 12:20";
}
