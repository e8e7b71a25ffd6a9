/*
 * Captures one operating-system service's name, display name and status, and tells whether the
 * name matches one of the service names held in UCSEnvironments. A record comes from a
 * ServiceController, from a name, display name and ServiceControllerStatus, or from a BSTRX
 * record. In the BSTRX record, the name sits at +0, the display name at +1 and the status as an
 * integer at +2. SetItem writes these back in the same order. IsUCSAgentService uses the Windows
 * check for the Windows watcher type and the Linux check for every other type.
 */
using System.ServiceProcess;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Monitor
{
    //***************************************************************
    //  MNTServiceインスタンスは、torimaが行う定時チェックにより、
    //  収集した、ntサービスの情報を持ちます。
    //***************************************************************

    // UCS_ServiceライトデータレコードをMNTServiceインスタンスに変換

    public class MNTService : MNTBase
    {
        //***************************************************************
        //  クラスメソッド
        //***************************************************************

        // このサービスは、UCSのサービスであるか？

        public static bool IsUCSAgentService_Windows(string inServiceName)
        {
            // Compares case-insensitively, under the current culture, against four Windows names;
            // a match on any of them returns true.
            if (string.Compare(inServiceName, UCSEnvironments.LeadingServiceName, true) == 0)
            {
                return true;
            }
            if (string.Compare(inServiceName, UCSEnvironments.WatchServiceName, true) == 0)
            {
                return true;
            }
            if (string.Compare(inServiceName, UCSEnvironments.AgentServiceName, true) == 0)
            {
                return true;
            }
            if (string.Compare(inServiceName, UCSEnvironments.ConditionServiceName, true) == 0)
            {
                return true;
            }

            return false;
        }

        public static bool IsUCSAgentService_Linux(string inServiceName)
        {
            // The Linux check uses ==, an ordinal and case-sensitive comparison, against three
            // names. LeadingServiceName has no Linux counterpart here.
            if (inServiceName == UCSEnvironments.WatchServiceName_Linux)
            {
                return true;
            }
            if (inServiceName == UCSEnvironments.AgentServiceName_Linux)
            {
                return true;
            }
            if (inServiceName == UCSEnvironments.ConditionServiceName_Linux)
            {
                return true;
            }

            return false;
        }

        //***************************************************************
        //  インスタンス変数
        //***************************************************************

        private string m_ServiceName;           // サービス名
        private string m_ServiceDisplayName;    // サービス表示名
        /// <summary>
        /// Stored as the class's own status code rather than ServiceControllerStatus, and
        /// serialised as its integer value.
        /// </summary>
        private ServiceStatusCode m_ServiceStatus;      // サービスステータス

        //***************************************************************
        //  プロパティ
        //***************************************************************

        public string ServiceName
        {
            get { return m_ServiceName; }
        }

        public bool IsUCSAgentService
        {
            get
            {
                // Any watcher type other than the Windows one, not only Linux, falls to the Linux
                // name check.
                if (WatcherType == WatcherTypeCode.UCSWindowsWatcher)
                {
                    return IsUCSAgentService_Windows(ServiceName);
                }
                else
                {
                    return IsUCSAgentService_Linux(ServiceName);
                }
            }
        }

        public string ServiceDisplayName
        {
            get { return m_ServiceDisplayName; }
        }

        public ServiceStatusCode ServiceStatus
        {
            get { return m_ServiceStatus; }
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        // Monitorサービスから、
        // SystemInfo.GetServicesListWindows() で得たServiceControllerインスタンスから変換

        public MNTService(WatcherTypeCode inWatcherType, ServiceController inServiceController)
            : this(inWatcherType, inServiceController.ServiceName, inServiceController.DisplayName, inServiceController.Status)
        {
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        // ServiceControllerインスタンスから変換

        public MNTService(WatcherTypeCode inWatcherType, string inServiceName, string inServiceDisplayName, ServiceControllerStatus inServiceControllerStatus)
            : base(MonitorRecTypeCode.NTService, inWatcherType, NewestVersionBaseItemCount + 3, null, null, null, null)
        {
            // Three class-specific items follow the base ones. Owner, node and occurred time go to
            // the base as null.
            m_ServiceName = inServiceName;
            m_ServiceDisplayName = inServiceDisplayName;

            // Maps each ServiceControllerStatus to the matching ServiceStatusCode and returns at
            // the first match.
            if (inServiceControllerStatus == ServiceControllerStatus.Running)
            {
                m_ServiceStatus = ServiceStatusCode.Running;
                return;
            }
            if (inServiceControllerStatus == ServiceControllerStatus.Stopped)
            {
                m_ServiceStatus = ServiceStatusCode.Stopped;
                return;
            }
            if (inServiceControllerStatus == ServiceControllerStatus.Paused)
            {
                m_ServiceStatus = ServiceStatusCode.Paused;
                return;
            }
            if (inServiceControllerStatus == ServiceControllerStatus.StartPending)
            {
                m_ServiceStatus = ServiceStatusCode.StartPending;
                return;
            }
            if (inServiceControllerStatus == ServiceControllerStatus.ContinuePending)
            {
                m_ServiceStatus = ServiceStatusCode.ContinuePending;
                return;
            }
            if (inServiceControllerStatus == ServiceControllerStatus.StopPending)
            {
                m_ServiceStatus = ServiceStatusCode.StopPending;
                return;
            }
            // Reached only when none of the six states above matched, so PausePending and any
            // undefined status value both land here. A new mapping must be added above this line.
            m_ServiceStatus = ServiceStatusCode.PausePending;
        }

        //***************************************************************
        //  コンストラクタ
        //***************************************************************

        // BSTRXデータから変換

        public MNTService(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // Reads through the BSTRX property after the base constructor has run. int.Parse
            // throws on non-numeric status text.
            m_ServiceName = BSTRX[BaseItemCount + 0];
            m_ServiceDisplayName = BSTRX[BaseItemCount + 1];
            m_ServiceStatus = (ServiceStatusCode)int.Parse(BSTRX[BaseItemCount + 2]);
        }

        //***************************************************************
        //  セットアイテム(BSTRXのBaseItemCountからm_ItemCount分を
        //  設定する)
        //***************************************************************

        // インスタンス変数からBSTRXインスタンスに値を設定

        public override void SetItem()
        {
            BSTRX[BaseItemCount + 0] = m_ServiceName;
            BSTRX[BaseItemCount + 1] = m_ServiceDisplayName;
            // The status is written as its integer value, the form the constructor parses back.
            BSTRX[BaseItemCount + 2] = ((int)m_ServiceStatus).ToString();
        }

        //***************************************************************
        //  メッセージコードの取得（プロパティ）
        //***************************************************************

        public override string MessageCD_A
        {
            // Message codes are fixed and do not depend on the status.
            get { return "0030-010-A"; }
        }

        public override string MessageCD_B
        {
            get { return "0030-010-B"; }
        }

        public override string MessageCD_C
        {
            get { return "0030-010-C"; }
        }

        public override string MessageCD_D
        {
            get { return "0030-010-D"; }
        }

        public override AlterString[] GetAlterStrings()
        {
            // ServiceStatus.ToString gives the enum member name, such as Running, not its integer.
            return new AlterString[]
            {
                new AlterString("%ServiceName%", ServiceName),
                new AlterString("%ServiceDisplayName%", ServiceDisplayName),
                new AlterString("%ServiceStatus%", ServiceStatus.ToString())
            };
        }

        //***************************************************************
        //  データのクリーンアップ（オーバーライド）
        //***************************************************************

        public override void CleanupData()
        {
            // Base cleanup runs first, then both names go through the single-line cleanup; the
            // status needs none.
            base.CleanupData();

            m_ServiceName = ConvertMethod.CleanupString(m_ServiceName);
            m_ServiceDisplayName = ConvertMethod.CleanupString(m_ServiceDisplayName);
        }
    }
}
