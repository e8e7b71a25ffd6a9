using System;
using System.IO;
using lorrevia.com.Bridge.Common;

namespace UCSRelay.Tests
{
    /// <summary>
    /// Lets a test start this assembly as a program, so EXEArguments reads a real command line.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            try
            {
                EXEArguments args = new EXEArguments(new string[] { "-in", "-out", "-folder", "-mode" }, new string[] { "", "", "", "default mode" });
                Console.WriteLine("mode=" + args["-mode"]);
                Console.WriteLine("in=" + args.CheckInputFilePath("-in", "", "txt").Name);
                Console.WriteLine("out=" + args.CheckOutputFilePath("-out", "", "log", EXEArguments.OutputExistsModeCode.Reject).Name);
                Console.WriteLine("folder=" + args.CheckFolderPath("-folder", "", EXEArguments.FolderNotFoundModeCode.Create).Exists);
                return 0;
            }
            catch (UserException ex)
            {
                Console.WriteLine("error=" + ex.Message);
                return 1;
            }
        }
    }
}
