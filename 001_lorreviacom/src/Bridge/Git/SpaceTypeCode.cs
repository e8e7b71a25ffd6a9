namespace lorrevia.com.Bridge.Git
{
    /// <summary>
    /// Where local repositories lie: the developer's own work space or the reference space.
    /// </summary>
    public enum SpaceTypeCode
    {
        WorkSpace = 100,
        RefsSpace = 200
    }
}
