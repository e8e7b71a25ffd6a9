using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UCSRelay.Tests
{
    /// <summary>
    /// Points the settings root (LORREVIA_HOME) at a folder of this test run, once per process.
    /// </summary>
    public static class TestEnvironment
    {
        private static string s_Home;

        /// <summary>
        /// Writes the relay service settings (UCSRelaySRV.ini) with a fresh owner folder and the
        /// given extra lines; returns the owner folder.
        /// </summary>
        public static string WriteRelaySettings(params string[] inLines)
        {
            string _OwnerFolder = Path.Combine(Home, "owners-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(Path.Combine(INISystem.INIFileFolderPath, "UCSRelaySRV.ini"),
                "OwnerFolderPath=" + ConvertMethod.NewLine2Escape(_OwnerFolder) + "\n" + string.Join("\n", inLines) + "\n");
            return _OwnerFolder;
        }

        public static string Home
        {
            get
            {
                if (s_Home == null)
                {
                    s_Home = Path.Combine(Path.GetTempPath(), "ucsrelay-home-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(s_Home);
                    Environment.SetEnvironmentVariable(BRGEnvironments.c_RootFolderVariable, s_Home);
                    Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(s_Home, "eventlog"));
                    Directory.CreateDirectory(INISystem.INIFileFolderPath);
                    File.WriteAllText(Path.Combine(INISystem.INIFileFolderPath, INIResource.c_FileName), "HttpScheme=http\n");
                    AppDomain.CurrentDomain.ProcessExit += (sender, e) => { try { Directory.Delete(s_Home, true); } catch (IOException) { } };
                }
                return s_Home;
            }
        }
    }
}
