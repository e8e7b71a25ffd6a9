namespace lorrevia.com.Bridge.Git
{
    /// <summary>
    /// The kind of project a repository holds; the first folder of its path.
    /// </summary>
    public enum ProjectTypeCode
    {
        Command = 100,
        Job = 200,
        Form = 300,
        Service = 400,
        WebApplication = 500,
        WebService = 600,
        Setup = 700
    }
}
