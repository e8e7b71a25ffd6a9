/*
 * Numbers the kinds of monitor record; each record stores the number, not the name, so renaming a
 * member is harmless but changing a value changes what stored records mean.
 */
namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// The kind of a monitor record, stored as its number.
    /// </summary>
    public enum MonitorRecTypeCode
    {
        /// <summary>
        /// Dummy is 0, the value a default MonitorRecTypeCode takes.
        /// </summary>
        Dummy = 0,
        Operation = 10,
        CPUBusy = 100,
        PhysicalMemory = 110,
        VirtualMemory = 120,
        DiskSpace = 130,
        Network = 140,
        Process = 150,
        NTService = 160,
        EventLog = 170,
        TextLog = 180,
        Ping = 190,
        TCPPort = 200,
        Http = 210,
        VMWatch_Amazon = 220,
        VMWatch_Azure = 230,
        Custom0 = 300,
        Custom1 = 310,
        InformationMessage = 400,
        WarningMessage = 410,
        ErrorMessage = 420
    }
}
