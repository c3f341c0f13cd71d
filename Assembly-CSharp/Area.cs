/// <summary>
/// Market the build is for; it decides which sign-in and payment services are offered.
/// </summary>
public enum Area
{
    China,
    Global
}
