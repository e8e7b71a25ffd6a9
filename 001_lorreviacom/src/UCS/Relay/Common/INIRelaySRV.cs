using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Relay.Common
{
    /// <summary>
    /// The relay service's settings from UCSRelaySRV.ini in the system settings folder; a key not
    /// in the file takes its default.
    /// </summary>
    public class INIRelaySRV
    {
        public const string c_FileName = "UCSRelaySRV.ini";

        public INIFile INIFile { get; private set; }

        /// <summary>Seconds the service waits before its first check when started with the quick-start argument.</summary>
        public Int32 ServiceStartWaitSeconds_Quick { get; private set; }
        /// <summary>Seconds the service waits before its first check when started with the machine.</summary>
        public Int32 ServiceStartWaitSeconds_Boot { get; private set; }
        public Int32 WorkerThreadCount { get; private set; }
        public Int32 WorkerThreadIntervalMilliSeconds { get; private set; }
        /// <summary>How often every enabled owner is queued for a relay pass.</summary>
        public Int32 CheckEnqueueIntervalMilliSeconds { get; private set; }
        /// <summary>The folder of the owner setting files.</summary>
        public string OwnerFolderPath { get; private set; }
        public Int32 NodeInfoRefreshIntervalMinutes { get; private set; }
        /// <summary>Whether a failed pass is logged as an error (9998) rather than a warning (9997).</summary>
        public Boolean UseExceptionMessage { get; private set; }
        /// <summary>The most messages fetched for an owner in one pass.</summary>
        public Int32 BatchMaximumCount { get; private set; }
        /// <summary>The most messages asked for in one request.</summary>
        public Int32 GetMaximumCount { get; private set; }
        /// <summary>Whether the next page is asked for by LastID (API 1.8) rather than CreateTime and CreateSequence.</summary>
        public Boolean UseAPI010800 { get; private set; }
        public Boolean UseNotificationCheck { get; private set; }
        /// <summary>After a stop longer than this, a pass starts this many minutes back; -1: never.</summary>
        public Int32 LastIntervalMaximumMinutes { get; private set; }
        /// <summary>The Batch relay file's name; %TIME% and %GUID% are filled in.</summary>
        public string RelayFileName { get; private set; }
        public string RelayFolderPath { get; private set; }
        public Boolean RemoveRelayFile { get; private set; }
        public Int32 CommandArgumentsMaximumLength { get; private set; }
        public Int32 CommandExclusiveStringMaximumLength { get; private set; }

        public static INIRelaySRV GetInstance()
        {
            return new INIRelaySRV();
        }

        private INIRelaySRV()
        {
            INIFile = new INIFile(INISystem.INIFileFolderPath, c_FileName, false);
            ServiceStartWaitSeconds_Quick = INIFile["ServiceStartWaitSeconds_Quick"].GetIntSingleValue(defaultValue: 0);
            ServiceStartWaitSeconds_Boot = INIFile["ServiceStartWaitSeconds_Boot"].GetIntSingleValue(defaultValue: 60);
            WorkerThreadCount = INIFile["WorkerThreadCount"].GetIntSingleValue(defaultValue: 4);
            WorkerThreadIntervalMilliSeconds = INIFile["WorkerThreadIntervalMilliSeconds"].GetIntSingleValue(defaultValue: 1000);
            CheckEnqueueIntervalMilliSeconds = INIFile["CheckEnqueueIntervalMilliSeconds"].GetIntSingleValue(defaultValue: 60000);
            OwnerFolderPath = INIFile["OwnerFolderPath"].GetStringSingleValue(Path.Combine(new BRGEnvironments(UCSEnvironments.SystemCD).INIFileFolderPath, "RelayOwner"));
            NodeInfoRefreshIntervalMinutes = INIFile["NodeInfoRefreshIntervalMinutes"].GetIntSingleValue(defaultValue: 60);
            UseExceptionMessage = INIFile["UseExceptionMessage"].GetBoolSingleValue(false);
            BatchMaximumCount = INIFile["BatchMaximumCount"].GetIntSingleValue(defaultValue: 1000);
            GetMaximumCount = INIFile["GetMaximumCount"].GetIntSingleValue(defaultValue: 100);
            UseAPI010800 = INIFile["UseAPI010800"].GetBoolSingleValue(true);
            UseNotificationCheck = INIFile["UseNotificationCheck"].GetBoolSingleValue(false);
            LastIntervalMaximumMinutes = INIFile["LastIntervalMaximumMinutes"].GetIntSingleValue(defaultValue: -1);
            RelayFileName = INIFile["RelayFileName"].GetStringSingleValue("UCSRelay_%TIME%_%GUID%.json");
            RelayFolderPath = INIFile["RelayFolderPath"].GetStringSingleValue(Path.GetTempPath());
            RemoveRelayFile = INIFile["RemoveRelayFile"].GetBoolSingleValue(true);
            CommandArgumentsMaximumLength = INIFile["CommandArgumentsMaximumLength"].GetIntSingleValue(defaultValue: 8000);
            CommandExclusiveStringMaximumLength = INIFile["CommandExclusiveStringMaximumLength"].GetIntSingleValue(defaultValue: 64);
        }
    }
}
