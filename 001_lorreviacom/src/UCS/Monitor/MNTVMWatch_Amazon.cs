/*
 * Carries one Amazon virtual-machine status check as a monitor record: region system name,
 * instance ID, a status code with its text, and a notification-suppression flag. The value
 * constructor reserves five items after the base items. The BSTRX constructor reads them at
 * offsets 0 to 4, and SetItem writes them back in that same order, so the two must change
 * together. GetAlterStrings fills message templates and adds a region display name looked up from
 * the system name.
 */
using lorrevia.com.AWS.Common;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Xml.Serialization;
using System.ServiceModel;
#pragma warning disable 1591

// yyyy/mm/dd hh:mm:ss

namespace lorrevia.com.UCS.Monitor
{
	public class MNTVMWatch_Amazon : MNTBase
	{
		private string m_VMWatchAmazonRegionSystemName;

		public string VMWatchAmazonRegionSystemName
		{
			get { return m_VMWatchAmazonRegionSystemName; }
		}

		private string m_VMWatchAmazonInstanceID;

		public string VMWatchAmazonInstanceID
		{
			get { return m_VMWatchAmazonInstanceID; }
		}

		private VMWatchStatusCode m_VMWatchStatus;

		public VMWatchStatusCode VMWatchStatus
		{
			get { return m_VMWatchStatus; }
		}

		private string m_VMWatchStatusString;

		public string VMWatchStatusString
		{
			get { return m_VMWatchStatusString; }
		}

		private bool m_SuppressErrorNotification;

		public bool SuppressErrorNotification
		{
			get { return m_SuppressErrorNotification; }
		}

		/// <summary>
		/// Passes null as the occurred time. The five fields below fill the
		/// NewestVersionBaseItemCount + 5 items reserved by the base.
		/// </summary>
		public MNTVMWatch_Amazon(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inAmazonRegionSystemName, string inAmazonInstanceID, VMWatchStatusCode inVMWatchStatus, string inStatusString, bool inSuppressErrorNotification)
			: base(MonitorRecTypeCode.VMWatch_Amazon, inWatcherType, MNTBase.NewestVersionBaseItemCount + 5, inOwnerID, inOwnerCD, inNodeID, null)
		{
			m_VMWatchAmazonRegionSystemName = inAmazonRegionSystemName;
			m_VMWatchAmazonInstanceID = inAmazonInstanceID;
			m_VMWatchStatus = inVMWatchStatus;
			m_VMWatchStatusString = inStatusString;
			m_SuppressErrorNotification = inSuppressErrorNotification;
		}

		public MNTVMWatch_Amazon(BSTRX inBSTRX)
			: base(inBSTRX)
		{
			m_VMWatchAmazonRegionSystemName = BSTRX[BaseItemCount];
			m_VMWatchAmazonInstanceID = BSTRX[BaseItemCount + 1];
			// The status is stored as an integer and cast straight back to the enum. A non-numeric
			// item makes int.Parse throw, and a malformed flag at offset 4 makes bool.Parse throw.
			m_VMWatchStatus = (VMWatchStatusCode)int.Parse(BSTRX[BaseItemCount + 2]);
			m_VMWatchStatusString = BSTRX[BaseItemCount + 3];
			m_SuppressErrorNotification = bool.Parse(BSTRX[BaseItemCount + 4]);
		}

		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_VMWatchAmazonRegionSystemName;
			BSTRX[BaseItemCount + 1] = m_VMWatchAmazonInstanceID;
			// Written as the enum's integer value rather than its name, so that int.Parse in the
			// BSTRX constructor can read it back.
			BSTRX[BaseItemCount + 2] = ((int)m_VMWatchStatus).ToString();
			BSTRX[BaseItemCount + 3] = m_VMWatchStatusString;
			BSTRX[BaseItemCount + 4] = m_SuppressErrorNotification.ToString();
		}

		public override string MessageCD_A { get { return "0010-920-A"; } } // Amazon VM : Once Fail
		public override string MessageCD_B { get { return "0010-920-B"; } } // Amazon VM : Recovery
		public override string MessageCD_C { get { return "0010-920-C"; } } // Amazon VM : Once OK
		public override string MessageCD_D { get { return "0010-920-D"; } } // Amazon VM : Out Of Threshold

		public override AlterString[] GetAlterStrings()
		{
			return new AlterString[]{
				new AlterString("%RegionSystemName%", VMWatchAmazonRegionSystemName),
				new AlterString("%RegionDisplayName%", AWSEndpoint.GetAWSRegionDisplayName(VMWatchAmazonRegionSystemName)),
				new AlterString("%InstanceID%", VMWatchAmazonInstanceID),
				new AlterString("%ServerStatus%", VMWatchStatusString),
			};
		}

		public override void CleanupData()
		{
			// After the base fields, the three text fields get the single-line cleanup. The status
			// code and the flag are left untouched.
			base.CleanupData();
			m_VMWatchAmazonRegionSystemName = ConvertMethod.CleanupString(m_VMWatchAmazonRegionSystemName);
			m_VMWatchAmazonInstanceID = ConvertMethod.CleanupString(m_VMWatchAmazonInstanceID);
			m_VMWatchStatusString = ConvertMethod.CleanupString(m_VMWatchStatusString);
		}

	}
}
