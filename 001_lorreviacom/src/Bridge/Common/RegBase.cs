/*
 * Opens one registry key per instance under the chosen hive, at root, system or module depth, and
 * keeps it in RegistryKey. Each constructor only builds the path and passes it to doOpen. doOpen
 * hands doRelease to AddRelease before opening, then throws a UserException when no key is
 * obtained.
 */
using Microsoft.Win32;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Opens the key Software\lorrevia[\system[\module]] of the hive, creating it when writable;
    /// the key is closed on dispose.
    /// </summary>
    public class RegBase : DisposeBase
    {
        private const string c_RootKeyPath = @"Software\lorrevia";

        public RegistryKey RegistryKey { get; private set; }

        public RegBase(RegTypeCode inRegType, bool inWritable)
        {
            doOpen(inRegType, c_RootKeyPath, inWritable);
        }
        public RegBase(RegTypeCode inRegType, string inSystemCD, bool inWritable)
        {
            doOpen(inRegType, c_RootKeyPath + @"\" + inSystemCD, inWritable);
        }
        public RegBase(RegTypeCode inRegType, string inSystemCD, string inModuleCD, bool inWritable)
        {
            doOpen(inRegType, c_RootKeyPath + @"\" + inSystemCD + @"\" + inModuleCD, inWritable);
        }

        private void doOpen(RegTypeCode inRegType, string inKeyPath, bool inWritable)
        {
            AddRelease(doRelease);
            RegistryKey _Hive = inRegType == RegTypeCode.LocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
            // CreateSubKey opens the path for writing, or creates it. A read-only OpenSubKey
            // returns null for a missing key, and the check below turns that into a UserException
            // naming the path.
            RegistryKey = inWritable ? _Hive.CreateSubKey(inKeyPath) : _Hive.OpenSubKey(inKeyPath, false);
            if (RegistryKey == null)
            {
                throw new UserException("Registry Key Not Found:" + inKeyPath);
            }
        }

        private void doRelease()
        {
            if (RegistryKey != null)
            {
                RegistryKey.Close();
                RegistryKey = null;
            }
        }
    }
}
