/*
 * Maps node IDs to node codes for one owner, caching the mapping fetched page by page from the UCS
 * REST Nodes endpoint. GetNodeCD refreshes the whole cache when its refresh time has passed, and
 * again on a cache miss, before giving up with an empty string. doRefreshNodeInfo builds a new
 * dictionary and swaps it in only after the last page, so a failed or stopped refresh leaves the
 * previous mapping in use. Log calls are tagged with the owner code from the INI setting.
 */
using System;
using System.Collections.Generic;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Rest;
using System.Net;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Relay.Common;

namespace UCSRelaySRV {
	public class QueueInstance : NTServiceQueueInstance {

		// -----------------------------------------------------------------------
		// プロパティ
		// -----------------------------------------------------------------------

		public Service1 Service1 { get; private set; }

		public INIOwnerSetting INIOwnerSetting { get; private set; }

		public string OwnerCD_URI {
			get {
				return "cd@" + this.OwnerCD;
			}
		}

		public string OwnerCD {
			get {
				return this.INIOwnerSetting.OwnerCD;
			}
		}

		/// <summary>
		/// 最後に受信した例外.メッセージ表示抑制用
		/// </summary>
		public bool LastException { get; set; }

		/// <summary>
		/// Returns the node code for inNodeID, or an empty string for an empty ID, an ID still
		/// unknown after a fresh fetch, or a stop request.
		/// </summary>
		public string GetNodeCD (string inNodeID) {
			if (string.IsNullOrEmpty (inNodeID)) {
				return string.Empty;
			}
			var currentTime = UTCDateTime.NowDateTime;
			if (this.m_NodeInfoRefreshTime.DateTime <= currentTime.DateTime) {
				this.doRefreshNodeInfo ();
				this.m_NodeInfoRefreshTime = new UTCDateTime (currentTime.DateTime.AddMinutes (this.Service1.INIRelaySRV.NodeInfoRefreshIntervalMinutes));
			}
			if (this.m_NodeInfoDictionary.ContainsKey (inNodeID)) {
				return this.m_NodeInfoDictionary[inNodeID];
			}
			// A miss forces an immediate refresh, so nodes added since the last fetch are found
			// without waiting for the interval; every lookup of an unknown ID costs a full fetch
			// of all pages.
			this.doRefreshNodeInfo ();
			if (this.Service1.StopRequested) {
				return string.Empty;
			}
			if (this.m_NodeInfoDictionary.ContainsKey (inNodeID)) {
				return this.m_NodeInfoDictionary[inNodeID];
			}
			return string.Empty;
		}

		private void doRefreshNodeInfo () {
			this.WriteInformationMessage (2100);
			this.m_NodeInfoRefreshTime = new UTCDateTime (UTCDateTime.NowDateTime.DateTime.AddMinutes (this.Service1.INIRelaySRV.NodeInfoRefreshIntervalMinutes));
			var parameters = new Dictionary<string, string> ();
			parameters.Add ("Select", "900");
			parameters.Add ("Status", "false");
			parameters.Add ("Skip", "0");
			parameters.Add ("Count", "100");
			try {
				using (var restClient = this.Service1.INIRelayENV.GetUCSRestClient ()) {
					var tmpDictionary = new Dictionary<string, string> ();
					var skip = 0;
					// Pages advance by 100 to match Count; for example, 250 nodes take requests
					// with Skip 0, 100 and 200, stopping when hasNext is false.
					while (true) {
						parameters["Skip"] = skip.ToString ();
						var restResult = restClient.Get ("/api/2014-11-23/Owners/" + this.OwnerCD_URI + "/Nodes", parameters);
						if (restResult.HttpStatus != HttpStatusCode.OK) {
							throw restResult.BRGRestException;
						}
						var json = JsonNodes.GetObject (restResult.Content);
						foreach (var node in json.Nodes) {
							if (this.Service1.StopRequested) {
								return;
							}
							// If a node ID appears on more than one page, the first code seen is
							// kept.
							if (!tmpDictionary.ContainsKey (node.NodeID)) {
								tmpDictionary.Add (node.NodeID, node.NodeCD);
							}
						}
						if (!json.hasNext) {
							this.WriteInformationMessage (2110);
							this.m_NodeInfoDictionary = tmpDictionary;
							break;
						}
						skip += 100;
					}
				}
			}
			catch (Exception ex) {
				// Errors are logged as a warning and swallowed, so callers keep using the old
				// dictionary.
				this.Service1.WriteWarningMessage (2190, UserException.GetExceptionMessage (ex));
			}
		}

		// -----------------------------------------------------------------------
		// コンストラクタ
		// -----------------------------------------------------------------------

		public QueueInstance (Service1 inService1, INIOwnerSetting inINIOwnerSetting) : base () {
			this.Service1 = inService1;
			this.INIOwnerSetting = inINIOwnerSetting;
			this.LastException = false;
			// Starts at MinDateTime so the first GetNodeCD call performs a refresh.
			this.m_NodeInfoRefreshTime = UTCDateTime.MinDateTime;
			this.m_NodeInfoDictionary = new Dictionary<string,string> ();
		}

		public void WriteInformationMessage (int inMessageCD, params string[] inMessageValues) {
			this.Service1.WriteInformationMessage (string.Empty, this.OwnerCD, inMessageCD, inMessageValues);
		}

		public void WriteWarningMessage (int inMessageCD, params string[] inMessageValues) {
			this.Service1.WriteWarningMessage (string.Empty, this.OwnerCD, inMessageCD, inMessageValues);
		}

		public void WriteErrorMessage (int inMessageCD, params string[] inMessageValues) {
			this.Service1.WriteErrorMessage (string.Empty, this.OwnerCD, inMessageCD, inMessageValues);
		}

		// -----------------------------------------------------------------------
		// フィールド
		// -----------------------------------------------------------------------

		private UTCDateTime m_NodeInfoRefreshTime;
		private Dictionary<string, string> m_NodeInfoDictionary;

	}

}
