/*
 * Defines the shared base for monitor records that carry a text message together with the
 * notification fields that travel with it. A record is either built in memory, taking its
 * notification owner, node and instance identity from the local agent settings, or rebuilt from a
 * BSTRX item list. When rebuilt, each later field falls back to a default if the list is too short
 * to hold it. SetItem writes the same eight fields back at BaseItemCount through BaseItemCount +
 * 7, appending any that are missing. The notification code sets the message code type, which in
 * turn decides whether the message is customizable, which code GetMessageCD returns and which
 * substitution strings are handed out.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Data.SqlClient;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// Subclasses supply only the node-link and owner-link codes; reading, writing and classifying
    /// the message live here.
    /// </summary>
    public abstract class MNTMessageBase
        : MNTBase
    {
        /// <summary>
        /// Fixed system message codes exposed as static properties; each returns the same literal
        /// on every read.
        /// </summary>
        public static string SystemMessageCD_9901_100_C
        {
            get { return "9901-100-C"; }
        }

        public static string SystemMessageCD_9901_200_A
        {
            get { return "9901-200-A"; }
        }

        public static string SystemMessageCD_9901_210_A
        {
            get { return "9901-210-A"; }
        }

        public static string SystemMessageCD_9901_300_A
        {
            get { return "9901-300-A"; }
        }

        public static string SystemMessageCD_9901_300_B
        {
            get { return "9901-300-B"; }
        }

        public static string SystemMessageCD_9901_400_A
        {
            get { return "9901-400-A"; }
        }

        public static string SystemMessageCD_9901_410_A
        {
            get { return "9901-410-A"; }
        }

        public static string SystemMessageCD_9901_500_A
        {
            get { return "9901-500-A"; }
        }

        public static string SystemMessageCD_9901_600_A
        {
            get { return "9901-600-A"; }
        }

        public static string SystemMessageCD_9901_600_B
        {
            get { return "9901-600-B"; }
        }

        public static string SystemMessageCD_9901_601_A
        {
            get { return "9901-601-A"; }
        }

        public static string SystemMessageCD_9901_601_B
        {
            get { return "9901-601-B"; }
        }

        public static string SystemMessageCD_9901_602_A
        {
            get { return "9901-602-A"; }
        }

        public static string SystemMessageCD_9901_610_A
        {
            get { return "9901-610-A"; }
        }

        public static string SystemMessageCD_9901_620_A
        {
            get { return "9901-620-A"; }
        }

        public static string SystemMessageCD_9901_630_A
        {
            get { return "9901-630-A"; }
        }

        public static string SystemMessageCD_9901_631_C
        {
            get { return "9901-631-C"; }
        }

        public static string SystemMessageCD_9901_632_A
        {
            get { return "9901-632-A"; }
        }

        public static string SystemMessageCD_9901_640_A
        {
            get { return "9901-640-A"; }
        }

        public static string SystemMessageCD_9901_690_B
        {
            get { return "9901-690-B"; }
        }

        public static string SystemMessageCD_9901_691_A
        {
            get { return "9901-691-A"; }
        }

        public static string SystemMessageCD_9901_900_A
        {
            get { return "9901-900-A"; }
        }

        public static string SystemMessageCD_9901_901_C
        {
            get { return "9901-901-C"; }
        }


        /// <summary>
        /// Message body, stored at item BaseItemCount; trimmed by ShrinkData and normalized by
        /// CleanupData.
        /// </summary>
        private string m_MessageText;
        public string MessageText
        {
            get { return m_MessageText; }
            set { m_MessageText = value; }
        }

        /// <summary>
        /// The four notification identity fields are read-only and set only by the constructors,
        /// either from the local agent and instance settings for new records or from items +1 to +4
        /// for read-back ones.
        /// </summary>
        private string m_NotificationOwnerID;
        public string NotificationOwnerID
        {
            get { return m_NotificationOwnerID; }
        }

        private string m_NotificationOwnerCD;
        public string NotificationOwnerCD
        {
            get { return m_NotificationOwnerCD; }
        }

        private string m_NotificationNodeID;
        public string NotificationNodeID
        {
            get { return m_NotificationNodeID; }
        }

        private string m_NotificationNodeInstanceID;
        public string NotificationNodeInstanceID
        {
            get { return m_NotificationNodeInstanceID; }
        }

        /// <summary>
        /// Any non-empty value switches the record to the extension format; see IsExtensionFormat.
        /// </summary>
        public string NotificationCD
        {
            get;
            set;
        }

        public string Subject
        {
            get; set;
        }

        /// <summary>
        /// Empty for the first two constructors; stored at item +7 as a nested plain BSTRX of
        /// encoded strings.
        /// </summary>
        public AlterString[] AlterStrings
        {
            get;
            private set;
        }

        public bool IsExtensionFormat
        {
            get
            {
                // Null and empty both mean the plain format, in which GetMessageCD falls back to
                // the subclass codes.
                if (string.IsNullOrEmpty(NotificationCD))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Cache for MessageCDType; null until the first read.
        /// </summary>
        private Code_MessageCD.MessageCDTypeCode? m_MessageCDType = null;
        public Code_MessageCD.MessageCDTypeCode MessageCDType
        {
            get
            {
                // Worked out once and then kept, so assigning NotificationCD after the first read
                // does not change the type returned.
                if (!this.m_MessageCDType.HasValue)
                {
                    if (this.IsExtensionFormat == true)
                    {
                        Code_MessageCD.MessageCDTypeCode tempCode;
                        // Only the out value from Check is kept as the type.
                        Code_MessageCD.Check(this.NotificationCD, out tempCode);
                        this.m_MessageCDType = tempCode;
                    }
                    else
                    {
                        this.m_MessageCDType = Code_MessageCD.MessageCDTypeCode.GeneralMessageCD;
                    }
                }
                return this.m_MessageCDType.Value;
            }
        }

        /// <summary>
        /// Must match the whole string: 99, two digits, -FCM- and one capital letter; for example
        /// 9912-FCM-A matches and 9912-FCM-AB does not.
        /// </summary>
        private const string c_Pattern_MessageCD_FCM_Special = "^99[0-9]{2,2}-FCM-[A-Z]{1,1}$";
        public static bool CheckFCMSpecialCode(string inMessageCD)
        {
            return CheckMethod.RegularExpression(inMessageCD, c_Pattern_MessageCD_FCM_Special, false);
        }

        public bool IsCustomizableMessage
        {
            get
            {
                // General codes are always customizable; center codes are customizable unless they
                // match the FCM special pattern; any other type is not.
                if (this.MessageCDType == Code_MessageCD.MessageCDTypeCode.GeneralMessageCD)
                {
                    return true;
                }

                if (this.MessageCDType == Code_MessageCD.MessageCDTypeCode.CenterMessageCD)
                {
                    if (MNTMessageBase.CheckFCMSpecialCode(this.NotificationCD))
                    {
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Constructor for a plain text message with no notification code.
        /// </summary>
        public MNTMessageBase(
            MonitorRecTypeCode inMonitorRecType,
            WatcherTypeCode inWatcherType,
            string inOwnerID,
            string inOwnerCD,
            string inNodeID,
            string inMessageText,
            UTCDateTime inOccurredTime)
            : base(
                true,
                inMonitorRecType,
                inWatcherType,
                NewestVersionBaseItemCount + 8,
                inOwnerID,
                inOwnerCD,
                inNodeID,
                inOccurredTime)
        {
            this.m_MessageText = inMessageText;

            // The notification identity comes from the local agent and instance settings at
            // construction time, not from the owner and node arguments, which go to the base
            // record.
            this.m_NotificationOwnerID = INIAgentENV.OwnerID;
            this.m_NotificationOwnerCD = INIAgentENV.OwnerCD;
            this.m_NotificationNodeID = INIAgentENV.NodeID;
            this.m_NotificationNodeInstanceID = INIInstanceENV.NodeInstanceID;

            // An empty code keeps IsExtensionFormat false, so the message code comes from the
            // subclass.
            this.NotificationCD = string.Empty;
            this.Subject = string.Empty;
            this.AlterStrings = new AlterString[0];
        }

        /// <summary>
        /// Builds an extension-format message with its own notification code and subject; like each
        /// in-memory constructor here, it reserves eight items after the base ones for SetItem.
        /// </summary>
        public MNTMessageBase(
            MonitorRecTypeCode inMonitorRecType,
            WatcherTypeCode inWatcherType,
            string inOwnerID,
            string inOwnerCD,
            string inNodeID,
            string inNotificationCD,
            string inSubject,
            string inMessageText,
            UTCDateTime inOccurredTime)
            : base(
                true,
                inMonitorRecType,
                inWatcherType,
                NewestVersionBaseItemCount + 8,
                inOwnerID,
                inOwnerCD,
                inNodeID,
                inOccurredTime)
        {
            this.m_MessageText = inMessageText;

            this.m_NotificationOwnerID = INIAgentENV.OwnerID;
            this.m_NotificationOwnerCD = INIAgentENV.OwnerCD;
            this.m_NotificationNodeID = INIAgentENV.NodeID;
            this.m_NotificationNodeInstanceID = INIInstanceENV.NodeInstanceID;

            this.NotificationCD = inNotificationCD;
            this.Subject = inSubject;
            this.AlterStrings = new AlterString[0];
        }


        /// <summary>
        /// Builds a message from a notification code and substitution strings instead of text; body
        /// and subject start empty, and GetAlterStrings4MNTMessageBase returns these strings only
        /// when the code classifies as a center code.
        /// </summary>
        public MNTMessageBase(
            MonitorRecTypeCode inMonitorRecType,
            WatcherTypeCode inWatcherType,
            string inOwnerID,
            string inOwnerCD,
            string inNodeID,
            string inNotificationCD,
            UTCDateTime inOccurredTime,
            AlterString[] inAlterStrings)
            : base(
                true,
                inMonitorRecType,
                inWatcherType,
                NewestVersionBaseItemCount + 8,
                inOwnerID,
                inOwnerCD,
                inNodeID,
                inOccurredTime)
        {
            this.m_MessageText = string.Empty;

            this.m_NotificationOwnerID = INIAgentENV.OwnerID;
            this.m_NotificationOwnerCD = INIAgentENV.OwnerCD;
            this.m_NotificationNodeID = INIAgentENV.NodeID;
            this.m_NotificationNodeInstanceID = INIInstanceENV.NodeInstanceID;

            this.NotificationCD = inNotificationCD;
            this.Subject = string.Empty;
            this.AlterStrings = inAlterStrings;
        }


        public MNTMessageBase(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // The message text at BaseItemCount must exist. Each later group falls back when the
            // list stops short of it: for example, a list of BaseItemCount + 5 items yields the
            // identity and the instance ID, but an empty code and subject and no substitution
            // strings.
            this.m_MessageText = inBSTRX[BaseItemCount];

            if (inBSTRX.Items.Length < (BaseItemCount + 4))
            {
                // Without the identity items, the record's own owner and node are copied as the
                // notification identity.
                this.m_NotificationOwnerID = this.OwnerID;
                this.m_NotificationOwnerCD = this.OwnerCD;
                this.m_NotificationNodeID = this.NodeID;
            }
            else
            {
                this.m_NotificationOwnerID = inBSTRX[BaseItemCount + 1];
                this.m_NotificationOwnerCD = inBSTRX[BaseItemCount + 2];
                this.m_NotificationNodeID = inBSTRX[BaseItemCount + 3];
            }

            if (inBSTRX.Items.Length < (BaseItemCount + 5))
            {
                this.m_NotificationNodeInstanceID = string.Empty;
            }
            else
            {
                this.m_NotificationNodeInstanceID = inBSTRX[BaseItemCount + 4];
            }

            if (inBSTRX.Items.Length < (BaseItemCount + 7))
            {
                this.NotificationCD = string.Empty;
                this.Subject = string.Empty;
            }
            else
            {
                this.NotificationCD = inBSTRX[BaseItemCount + 5];
                this.Subject = inBSTRX[BaseItemCount + 6];
            }

            if (inBSTRX.Items.Length < (BaseItemCount + 8))
            {
                this.AlterStrings = new AlterString[0];
            }
            else
            {
                // Item +7 is itself a plain-style BSTRX whose items are each one encoded
                // AlterString; SetItem writes it the same way.
                BSTRX tempBSTRX = new BSTRX(inBSTRX[BaseItemCount + 7], BSTRX.StringStyle.Plain);
                this.AlterStrings = new AlterString[tempBSTRX.Items.Length];

                for (int i = 0; i < this.AlterStrings.Length; i++)
                {
                    this.AlterStrings[i] = new AlterString(tempBSTRX[i]);
                }
            }
        }

        /// <summary>
        /// Writes the eight fields back in index order. Where the list is shorter than a group
        /// needs, the group is appended instead of assigned, so positions stay aligned with the
        /// reading constructor.
        /// </summary>
        public override void SetItem()
        {
            this.BSTRX[BaseItemCount] = this.m_MessageText;

            if (BSTRX.Items.Length < (BaseItemCount + 4))
            {
                BSTRX.ItemList.Add(this.m_NotificationOwnerID);
                BSTRX.ItemList.Add(this.m_NotificationOwnerCD);
                BSTRX.ItemList.Add(this.m_NotificationNodeID);
            }
            else
            {
                this.BSTRX[BaseItemCount + 1] = this.m_NotificationOwnerID;
                this.BSTRX[BaseItemCount + 2] = this.m_NotificationOwnerCD;
                this.BSTRX[BaseItemCount + 3] = this.m_NotificationNodeID;
            }

            if (BSTRX.Items.Length < (BaseItemCount + 5))
            {
                // In each short-list branch the in-memory value is cleared before it is appended,
                // so an older-format record is written with an empty instance ID, code, subject
                // and substitution strings.
                this.m_NotificationNodeInstanceID = string.Empty;

                this.BSTRX.ItemList.Add(this.m_NotificationNodeInstanceID);
            }
            else
            {
                this.BSTRX[BaseItemCount + 4] = this.m_NotificationNodeInstanceID;
            }


            if (BSTRX.Items.Length < (BaseItemCount + 7))
            {
                this.NotificationCD = string.Empty;
                this.Subject = string.Empty;

                this.BSTRX.ItemList.Add(this.NotificationCD);
                this.BSTRX.ItemList.Add(this.Subject);
            }
            else
            {
                this.BSTRX[BaseItemCount + 5] = this.NotificationCD;
                this.BSTRX[BaseItemCount + 6] = this.Subject;
            }

            if (BSTRX.Items.Length < (BaseItemCount + 8))
            {
                this.AlterStrings = new AlterString[0];

                this.BSTRX.ItemList.Add(string.Empty);
            }
            else
            {
                // Encodes each substitution string into a nested BSTRX and stores its plain text,
                // the inverse of the reading constructor.
                BSTRX tempBSTRX = new BSTRX(this.AlterStrings.Length);
                for (int i = 0; i < this.AlterStrings.Length; i++)
                {
                    tempBSTRX[i] = this.AlterStrings[i].EncodeString;
                }
                this.BSTRX[BaseItemCount + 7] = tempBSTRX.Plain;
            }

        }


        public override void ShrinkData()
        {
            // Cuts the subject and the body to the UTF-8 byte limits from the monitor settings,
            // passing the configured overflow string for each.
            this.Subject = ConvertMethod.ShrinkTextUseByteLength(
                this.Subject,
                INIMonitorData.INIInstance.OverflowString_Message_Subject,
                INIMonitorData.INIInstance.MaximumByteLengthInUTF8_Message_Subject);

            this.m_MessageText = ConvertMethod.ShrinkTextUseByteLength(
                this.m_MessageText,
                INIMonitorData.INIInstance.OverflowString_Message_Body,
                INIMonitorData.INIInstance.MaximumByteLengthInUTF8_Message_Body);
        }


        public override string MessageCD_A
        {
            get { throw new NotImplementedException(); }
        }

        public override string MessageCD_B
        {
            get { throw new NotImplementedException(); }
        }

        public override string MessageCD_C
        {
            get { throw new NotImplementedException(); }
        }

        public override string MessageCD_D
        {
            get { throw new NotImplementedException(); }
        }

        public abstract string MessageCD_NodeLink
        {
            get;
        }

        public abstract string MessageCD_OwnerLink
        {
            get;
        }

        public string GetMessageCD(SystemMessageVersionCode inSystemMessageVersion)
        {
            // Extension-format records return their own notification code; all others get the
            // subclass default.
            if (this.IsExtensionFormat == true)
            {
                return this.NotificationCD;
            }
            else
            {
                return this.GetDefaultMessageCD(inSystemMessageVersion);
            }
        }

        public string GetDefaultMessageCD(SystemMessageVersionCode inSystemMessageVersion)
        {
            // Owner-linked records use the owner-link code and all others the node-link code; both
            // come from the subclass.
            if (this.OwnerLinkMonitorRec == true)
            {
                return this.MessageCD_OwnerLink;
            }
            else
            {
                return this.MessageCD_NodeLink;
            }
        }

        public AlterString[] GetAlterStrings4MNTMessageBase(string inGeneralMessageKey)
        {
            // A general code yields a single pair of the given key and MessageText; a center code
            // yields the stored AlterStrings, which may be empty; every other type yields an empty
            // array.
            if (MessageCDType == Code_MessageCD.MessageCDTypeCode.GeneralMessageCD)
            {
                return new AlterString[]
                {
                    new AlterString(inGeneralMessageKey,  this.MessageText)
                };
            }
            else if (MessageCDType == Code_MessageCD.MessageCDTypeCode.CenterMessageCD)
            {
                return this.AlterStrings;
            }
            else
            {
                return new AlterString[0];
            }
        }


        public override void CleanupData()
        {
            // Runs the base cleanup first, then normalizes the message body as multi-line text.
            base.CleanupData();

            this.m_MessageText = ConvertMethod.CleanupString_MultiLine(this.m_MessageText);
        }
    }
}
