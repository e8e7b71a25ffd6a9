/*
 * Runs the relay as a queue-driven Windows service. InitializeEvent checks the relay INI settings
 * and copies the wait time, thread count and intervals into the base class. MonitorStartEvent then
 * builds one QueueInstance per enabled owner setting, keyed by owner CD. CheckEnqueue later
 * enqueues these instances, and the base class processes them with the QueueWorker objects that
 * GetQueueWorker creates. Setting e.Cancel in either event stops startup.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Relay.Common;

namespace UCSRelaySRV
{
    public partial class Service1 : NTServiceQueueBase
    {
        public INIRelayENV INIRelayENV { get; private set; }
        public INIRelaySRV INIRelaySRV { get; private set; }

        /// <summary>
        /// Filled only in MonitorStartEvent, with enabled owners only; CheckEnqueue iterates it, so
        /// it must be built before any enqueue check runs.
        /// </summary>
        private Dictionary<string, QueueInstance> m_QueueInstanceDictionary;

        public Service1()
        {
            InitializeComponent();
        }

        public Service1(string inSystemCD, ResourceBase inResourceBase) : base(inSystemCD, inResourceBase)
        {
            InitializeComponent();

            // Both INI objects are fetched once here and read by the event handlers; the
            // parameterless constructor leaves them unset.
            this.INIRelayENV = INIRelayENV.GetInstance();
            this.INIRelaySRV = INIRelaySRV.GetInstance();
        }

        public override void InitializeEvent(Object sender, NTServiceEventArgs e)
        {
            try
            {
                // 初期処理
                if (!this.InitialProcess())
                {
                    // An empty relay FQDN, reported as message 9000, cancels startup before any
                    // timing is applied.
                    e.Cancel = true;
                    return;
                }
                // 起動待機秒数
                if (this.CheckStartArguments(BRGEnvironments_Service.Argument_QuickStart))
                {
                    this.ServiceStartWaitSeconds = this.INIRelaySRV.ServiceStartWaitSeconds_Quick;
                }
                else
                {
                    this.ServiceStartWaitSeconds = this.INIRelaySRV.ServiceStartWaitSeconds_Boot;
                }
                this.WorkerThreadCount = this.INIRelaySRV.WorkerThreadCount;
                this.WorkerThreadIntervalMilliseconds = this.INIRelaySRV.WorkerThreadIntervalMilliSeconds;
                this.CheckEnqueueIntervalMilliseconds = this.INIRelaySRV.CheckEnqueueIntervalMilliSeconds;
            }
            catch (Exception ex)
            {
                this.WriteExceptionMessage(ex);
                e.Cancel = true;
            }
        }

        private bool InitialProcess()
        {
            if (this.INIRelayENV.FQDN.Length == 0)
            {
                this.WriteErrorMessage(9000, new string[0]);
                return false;
            }
            return true;
        }

        public override void MonitorStartEvent(Object sender, NTServiceEventArgs e)
        {
            try
            {
                m_QueueInstanceDictionary = new Dictionary<string, QueueInstance>();

                // Makes sure the owner folder exists before any QueueInstance is created from the
                // owner settings.
                var _directoryInfo = new System.IO.DirectoryInfo(INIRelaySRV.OwnerFolderPath);
                if (!_directoryInfo.Exists)
                {
                    _directoryInfo.Create();
                }

                // Disabled owners are logged as 1110 and skipped, and enabled ones are added and
                // logged as 1100. A repeated OwnerCD makes Dictionary.Add throw, and the catch
                // turns that into a cancelled start.
                foreach (var _iniOwnerSetting in INIOwnerSetting.GetINIOwnerSettings())
                {
                    if (this.StopRequested)
                    {
                        break;
                    }
                    if (!_iniOwnerSetting.Enable)
                    {
                        this.WriteInformationMessage(1110, new string[] { _iniOwnerSetting.OwnerCD });
                        continue;
                    }
                    m_QueueInstanceDictionary.Add(_iniOwnerSetting.OwnerCD, new QueueInstance(this, _iniOwnerSetting));
                    this.WriteInformationMessage(1100, new string[] { _iniOwnerSetting.OwnerCD });
                }
            }
            catch (Exception ex)
            {
                this.WriteExceptionMessage(ex);
                e.Cancel = true;
            }
        }
        public override void MonitorEvent(Object sender, NTServiceEventArgs e)
        {
        }

        public override NTServiceQueueWorker GetQueueWorker()
        {
            return new QueueWorker(this);
        }

        public override void CheckEnqueue()
        {
            foreach (var _instancePair in m_QueueInstanceDictionary)
            {
                if (this.StopRequested)
                {
                    return;
                }
                // The Enable flag is read again on every check, so an instance whose setting
                // reports disabled at that moment is not enqueued.
                if (!_instancePair.Value.INIOwnerSetting.Enable)
                {
                    continue;
                }
                this.Enqueue(_instancePair.Value);
            }
        }

        public override void ThreadCheckEvent(Object sender, NTServiceThreadCheckEventArgs e)
        {
        }
    }
}
