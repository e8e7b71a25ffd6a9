using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A file stored in a ZIP archive read through DotNetZip.
    /// </summary>
    public class IonicEntry : ZIPEntry
    {
        private readonly Ionic.Zip.ZipEntry m_ZipEntry;

        internal IonicEntry(Ionic.Zip.ZipEntry inZipEntry)
        {
            m_ZipEntry = inZipEntry;
        }

        public override string FileName { get { return m_ZipEntry.FileName; } }
        public override Int64 UncompressedSize { get { return m_ZipEntry.UncompressedSize; } }
    }
}
