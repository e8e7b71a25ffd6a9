/*
 * Starts the relay as a Windows service: it builds one Service1 from the system CD and a relay
 * resource named after the service, and runs it. Any exception from building or running the
 * service is logged with that same CD and resource.
 */
using System;
using System.ServiceProcess;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Relay.Resource;

namespace UCSRelaySRV
{
    static class Program
    {
        // サービス名
        public const string c_MyName = "UCSRelaySRV";

        // システムCD、リソース
        private static string s_SystemCD;
        private static ResourceBase s_Resource;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        static void Main()
        {
            // These two are set outside the try, so a failure here is not logged by the catch
            // below.
            s_SystemCD = UCSEnvironments.SystemCD;
            s_Resource = new UCSRelayResource(c_MyName);

            try
            {
                ServiceBase[] servicesToRun;
                // メモ:  1 つの Windows サービス プロセスで実行されるサービスが複数ある場合は、
                // 次の行を変更して、追加のサービスを含めます。

                servicesToRun = new ServiceBase[] 
			    { 
				    new Service1(s_SystemCD, s_Resource)
			    };
                ServiceBase.Run(servicesToRun);
            }
            catch (Exception ex)
            {
                NTServiceBase.WriteExceptionMessage(s_SystemCD, s_Resource, ex);
            }
        }
    }
}
