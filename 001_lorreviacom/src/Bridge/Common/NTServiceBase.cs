/*
 * Gives a ServiceBase event-log output. Messages looked up by code in ResourceBase and exceptions
 * formatted by UserException.GetExceptionMessage both end in WriteEntry. WriteEntry registers the
 * event source in the Application log on first use and then writes the entry. Instance writes use
 * ServiceName as the source, while the static exception writer uses the system code. The overloads
 * without a sub module or owner pass empty strings, which doWriteMessage leaves out of the text.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// A service that writes its messages, resolved by code in its resource, to the event log
    /// under its service name.
    /// </summary>
    public class NTServiceBase : ServiceBase
    {
        public string SystemCD { get; private set; }
        public ResourceBase ResourceBase { get; private set; }

        public NTServiceBase() { }

        /// <summary>
        /// The message-code writers read ResourceBase, so they need a service built through this
        /// constructor; the parameterless one leaves it null.
        /// </summary>
        public NTServiceBase(string inSystemCD, ResourceBase inResourceBase)
        {
            SystemCD = inSystemCD;
            ResourceBase = inResourceBase;
        }

        /// <summary>
        /// For errors before any service exists: written under the system code.
        /// </summary>
        public static void WriteExceptionMessage(string inSystemCD, ResourceBase inResourceBase, Exception inException)
        {
            // Event ID 0, because an exception carries no message code.
            WriteEntry(inSystemCD, UserException.GetExceptionMessage(inException), EventLogEntryType.Error, 0);
        }

        public void WriteInformationMessage(int inMessageCD, params string[] inMessageValues)
        {
            WriteInformationMessage(string.Empty, string.Empty, inMessageCD, inMessageValues);
        }

        public void WriteWarningMessage(int inMessageCD, params string[] inMessageValues)
        {
            WriteWarningMessage(string.Empty, string.Empty, inMessageCD, inMessageValues);
        }

        public void WriteErrorMessage(int inMessageCD, params string[] inMessageValues)
        {
            WriteErrorMessage(string.Empty, string.Empty, inMessageCD, inMessageValues);
        }

        public void WriteInformationMessage(string inSubModule, string inOwnerCD, int inMessageCD, params string[] inMessageValues)
        {
            doWriteMessage(inSubModule, inOwnerCD, inMessageCD, inMessageValues, EventLogEntryType.Information);
        }

        public void WriteWarningMessage(string inSubModule, string inOwnerCD, int inMessageCD, params string[] inMessageValues)
        {
            doWriteMessage(inSubModule, inOwnerCD, inMessageCD, inMessageValues, EventLogEntryType.Warning);
        }

        public void WriteErrorMessage(string inSubModule, string inOwnerCD, int inMessageCD, params string[] inMessageValues)
        {
            doWriteMessage(inSubModule, inOwnerCD, inMessageCD, inMessageValues, EventLogEntryType.Error);
        }

        public void WriteExceptionMessage(Exception inException)
        {
            // Same as the static writer, with event ID 0, but under the service's own name as
            // source.
            WriteEntry(ServiceName, UserException.GetExceptionMessage(inException), EventLogEntryType.Error, 0);
        }

        /// <summary>
        /// The entry starts with the sub module and the owner code when they are given.
        /// </summary>
        private void doWriteMessage(string inSubModule, string inOwnerCD, int inMessageCD, string[] inMessageValues, EventLogEntryType inEntryType)
        {
            // Owner is prepended first and sub module after it, so the sub module ends up on top:
            // sub module "Scan" and owner "A01" give "Sub Module: Scan", then "Owner: A01", then
            // the resolved message.
            string _Message = ResourceBase.GetMessage(inMessageCD, inMessageValues);
            if (!string.IsNullOrEmpty(inOwnerCD))
            {
                _Message = "Owner: " + inOwnerCD + Environment.NewLine + _Message;
            }
            if (!string.IsNullOrEmpty(inSubModule))
            {
                _Message = "Sub Module: " + inSubModule + Environment.NewLine + _Message;
            }
            // The message code doubles as the event ID, so entries of one message can be picked
            // out by ID.
            WriteEntry(ServiceName, _Message, inEntryType, inMessageCD);
        }

        private static void WriteEntry(string inSource, string inMessage, EventLogEntryType inEntryType, int inEventID)
        {
            // The source is registered once per name; later writes find it and go straight to
            // WriteEntry.
            if (!EventLog.SourceExists(inSource))
            {
                EventLog.CreateEventSource(inSource, "Application");
            }
            EventLog.WriteEntry(inSource, inMessage, inEntryType, inEventID);
        }
    }
}
