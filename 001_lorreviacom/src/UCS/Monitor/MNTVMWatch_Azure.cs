/*
 * Carries one Azure virtual-machine status check as a monitor record: the cloud service, role and
 * deployment names, a status code with its text, and a notification-suppression flag. The value
 * constructor reserves six items after the base items. The BSTRX constructor reads them at offsets
 * 0 to 5, and SetItem writes them in that order, so the two must change together. GetAlterStrings
 * supplies the three names and the status text to message templates.
 */
using lorrevia.com.AWS.Common;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Xml.Serialization;
using System.ServiceModel;
#pragma warning disable 1591
#pragma warning disable 1591


// yyyy/mm/dd hh:mm:ss

namespace lorrevia.com.UCS.Monitor
{
	public class MNTVMWatch_Azure : MNTBase
	{
		private string m_VMWatchAzureCloudServiceName;

		public string VMWatchAzureCloudServiceName
		{
			get { return m_VMWatchAzureCloudServiceName; }
		}

		private string m_VMWatchAzureRoleName;

		public string VMWatchAzureRoleName
		{
			get { return m_VMWatchAzureRoleName; }
		}

		private string m_VMWatchAzureDeploymentName;

		public string VMWatchAzureDeploymentName
		{
			get { return m_VMWatchAzureDeploymentName; }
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
		/// Passes null as the occurred time. The six fields fill the NewestVersionBaseItemCount + 6
		/// items reserved by the base.
		/// </summary>
		public MNTVMWatch_Azure(WatcherTypeCode inWatcherType, string inOwnerID, string inOwnerCD, string inNodeID, string inAzureCloudServiceName, string inAzureRoleName, string inAzureDeploymentName, VMWatchStatusCode inVMWatchStatus, string inStatusString, bool inSuppressErrorNotification)
			: base(MonitorRecTypeCode.VMWatch_Azure, inWatcherType, MNTBase.NewestVersionBaseItemCount + 6, inOwnerID, inOwnerCD, inNodeID, null)
		{
			m_VMWatchAzureCloudServiceName = inAzureCloudServiceName;
			m_VMWatchAzureRoleName = inAzureRoleName;
			m_VMWatchAzureDeploymentName = inAzureDeploymentName;
			m_VMWatchStatus = inVMWatchStatus;
			m_VMWatchStatusString = inStatusString;
			m_SuppressErrorNotification = inSuppressErrorNotification;
		}

		/// <summary>
		/// Reads the six fields at offsets 0 to 5 after BaseItemCount. The status is parsed from
		/// its integer form and the flag by bool.Parse, and a malformed item makes either one throw
		/// FormatException.
		/// </summary>
		public MNTVMWatch_Azure(BSTRX inBSTRX)
			: base(inBSTRX)
		{
			m_VMWatchAzureCloudServiceName = BSTRX[BaseItemCount];
			m_VMWatchAzureRoleName = BSTRX[BaseItemCount + 1];
			m_VMWatchAzureDeploymentName = BSTRX[BaseItemCount + 2];
			m_VMWatchStatus = (VMWatchStatusCode)int.Parse(BSTRX[BaseItemCount + 3]);
			m_VMWatchStatusString = BSTRX[BaseItemCount + 4];
			m_SuppressErrorNotification = bool.Parse(BSTRX[BaseItemCount + 5]);
		}

		public override void SetItem()
		{
			BSTRX[BaseItemCount] = m_VMWatchAzureCloudServiceName;
			BSTRX[BaseItemCount + 1] = m_VMWatchAzureRoleName;
			BSTRX[BaseItemCount + 2] = m_VMWatchAzureDeploymentName;
			// The status is written as its integer value, so the BSTRX constructor's int.Parse can
			// read it back.
			BSTRX[BaseItemCount + 3] = ((int)m_VMWatchStatus).ToString();
			BSTRX[BaseItemCount + 4] = m_VMWatchStatusString;
			BSTRX[BaseItemCount + 5] = m_SuppressErrorNotification.ToString();
		}

		public override string MessageCD_A { get { return "0010-910-A"; } } // Azure VM : Once Fail
		public override string MessageCD_B { get { return "0010-910-B"; } } // Azure VM : Recovery
		public override string MessageCD_C { get { return "0010-910-C"; } } // Azure VM : Once OK
		public override string MessageCD_D { get { return "0010-910-D"; } } // Azure VM : Out Of Threshold

		public override AlterString[] GetAlterStrings()
		{
			// Templates get the status only as text. Neither the status code nor the suppression
			// flag is supplied.
			return new AlterString[]{
				new AlterString("%CloudServiceName%", VMWatchAzureCloudServiceName),
				new AlterString("%RoleName%", VMWatchAzureRoleName),
				new AlterString("%DeploymentName%", VMWatchAzureDeploymentName),
				new AlterString("%ServerStatus%", VMWatchStatusString),
			};
		}

		public override void CleanupData()
		{
			// Base fields are cleaned first, then the four text fields with the single-line
			// cleanup.
			base.CleanupData();
			m_VMWatchAzureCloudServiceName = ConvertMethod.CleanupString(m_VMWatchAzureCloudServiceName);
			m_VMWatchAzureRoleName = ConvertMethod.CleanupString(m_VMWatchAzureRoleName);
			m_VMWatchAzureDeploymentName = ConvertMethod.CleanupString(m_VMWatchAzureDeploymentName);
			m_VMWatchStatusString = ConvertMethod.CleanupString(m_VMWatchStatusString);
		}

	}
}
