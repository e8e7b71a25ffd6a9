namespace lorrevia.com.Bridge.Git
{
    public class GitRemote
    {
        /// <summary>
        /// The folder of the remote repositories (DevelopENV).
        /// </summary>
        public static string RemoteRepositoryPath
        {
            get { return DevelopENV.RemoteRepositoryPath; }
        }
    }
}
