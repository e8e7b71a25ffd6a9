// The library's example: build an archive of the folder "data" and extract it again to "restored".
using lorrevia.com.Bridge.Common;

using (ZIPArchive archive = ZIPArchive.GetZIPArchive(ZIPArchive.CompatibilityTypeCode.BridgeStandard, ZIPArchive.CompressLevelCode.Default, "secret"))
{
    archive.AddFolder("data");
    Console.WriteLine("saved: " + archive.SaveAs("data.arc"));
}
using (UnZIPArchive unzip = UnZIPArchive.GetUnZIPArchive("data.arc", "secret"))
{
    foreach (ZIPEntry entry in unzip.GetZIPEntries())
    {
        Console.WriteLine(entry.FileName + " " + entry.UncompressedSize);
    }
    Console.WriteLine("extracted: " + unzip.UnZIP("restored"));
}
