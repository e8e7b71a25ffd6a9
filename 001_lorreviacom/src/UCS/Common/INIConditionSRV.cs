/*
 * Keeps one shared, typed copy of the server settings stored in the ini file named by c_FileName
 * under INISystem.INIFileFolderPath. INIInstance creates that instance on first use, and its
 * constructor runs doLoad. doLoad opens a fresh INIFile, reads each key into a private field with
 * a fixed fallback, decodes the two stored passwords with a CryptoP2 built from the matching user
 * name, and clears every change flag. Each setter stores a value and raises that key's own flag.
 * Save writes just the flagged keys, encoding passwords again, saves the file with
 * UCSEnvironments.SystemCD and clears the flags, while Reload rereads the file and drops unsaved
 * edits.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Mail;

namespace lorrevia.com.UCS.Common {
    /// <summary>
    /// 仕様：共通処理 / iniファイル管理クラス / サーバ関連（ucssrv.ini）
    /// </summary>
    public class INIConditionSRV {
        // --------------------------------------------------
        // staticインスタンス変数
        // --------------------------------------------------
        /// <summary>
        /// The static ini condition srv
        /// </summary>
        private static INIConditionSRV s_INIConditionSRV = null;

        // --------------------------------------------------
        // staticインスタンス変プロパティ
        // --------------------------------------------------
        /// <summary>
        /// BRGサービスファイル　ファイル情報を取得します。（シングルトンパターン）
        /// ※ ⅰのようにインスタンスをローカルで保持し、GCされると更新処理が出来ないため、
        /// 　 システムの使用期間中は、静的変数に保持する。
        /// 　 （古い状態のインスタンスの場合、Reloadメソッドからリロード可能）
        /// </summary>
        public static INIConditionSRV INIInstance {
            // Lazy creation: nothing is read from disk until the first caller asks for the
            // instance. After that every caller shares the same object, so a setter used by one
            // part of the program is seen by all others until Reload overwrites it.
            get {
                // The outer check lets every call after the first return at once without taking
                // the mutex.
                if (INIConditionSRV.s_INIConditionSRV == null) {
                    // The WaitMutex is named after the full type name, so every caller that
                    // reaches this point contends for the same named lock. Disposing it at the end
                    // of the using block releases it, even when the constructor throws.
                    using (new WaitMutex(typeof(INIConditionSRV).FullName, WaitMutex.MutexRangeCode.Process)) {        // プロセス間ロック
                        // The check is repeated inside the lock because another caller may have
                        // created the instance while this one waited. Without it, two instances
                        // could be built, each reading the file, and one would be lost along with
                        // any edits made to it.
                        if (INIConditionSRV.s_INIConditionSRV == null) {
                            // The private constructor runs doLoad, so the file is read here. If
                            // that read throws, the assignment never happens and the field stays
                            // null, so the next access tries again from scratch.
                            INIConditionSRV.s_INIConditionSRV = new INIConditionSRV();
                        }
                    }
                }

                // The same reference is returned for the life of the process. Reload refreshes
                // this object in place rather than swapping it for a new one.
                return INIConditionSRV.s_INIConditionSRV;
            }
        }

        // --------------------------------------------------
        // プロパティ
        // --------------------------------------------------
        /// <summary>
        /// Gets the ini file.
        /// </summary>
        /// <value>The ini file.</value>
        public INIFile INIFile {
            // Returns the INIFile object created by the latest doLoad. Because Reload replaces it,
            // a reference kept from before a Reload points at an object that Save no longer writes
            // to.
            get { return this.m_INIFile; }
        }
        /// <summary>
        /// Set only in doLoad, and used by the indexers in doLoad and Save to reach each key by its
        /// c_ name.
        /// </summary>
        private INIFile m_INIFile;

        /// <summary>
        /// 固定値　ini：ファイル名
        /// </summary>
        public const string c_FileName = "UCSConditionSRV.ini";

        /// <summary>
        /// Gets or sets the service start wait seconds (boot).
        /// </summary>
        /// <value>The service start wait seconds (boot).</value>
        public Int32 ServiceStartWaitSeconds_Boot {
            // Filled by doLoad from the ServiceStartWaitSeconds_Boot key, with 10 when the file
            // yields no value. After that it changes only through this setter or a later Reload.
            get { return this.m_ServiceStartWaitSeconds_Boot; }
            // The setters in this class follow this shape: compare, store, then flag. Save writes
            // a key to the INIFile only when its flag is true, so a value changed here lives only
            // in memory until Save runs, and a Reload before then discards it.
            set {
                // Assigning the value already held leaves the flag untouched. For example, setting
                // 10 over a loaded 10 makes Save skip this key entirely.
                if (this.m_ServiceStartWaitSeconds_Boot != value) {
                    this.m_ServiceStartWaitSeconds_Boot = value;
                    // The flag stays true until doClearUpdate runs at the end of Save or doLoad.
                    // Setting the value back to its loaded number does not lower it, so a change
                    // from 10 to 20 and back to 10 is still written, as 10.
                    this.m_UpdatedServiceStartWaitSeconds_Boot = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the service start wait seconds (quick).
        /// </summary>
        /// <value>The service start wait seconds (quick).</value>
        public Int32 ServiceStartWaitSeconds_Quick {
            // Loaded with a fallback of 0, unlike the Boot value's 10. It keeps its own flag, so
            // saving after changing only one of the pair leaves the other key in the file
            // untouched.
            get { return this.m_ServiceStartWaitSeconds_Quick; }
            set {
                if (this.m_ServiceStartWaitSeconds_Quick != value) {
                    this.m_ServiceStartWaitSeconds_Quick = value;
                    this.m_UpdatedServiceStartWaitSeconds_Quick = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the owner refresh interval seconds.
        /// </summary>
        /// <value>The owner refresh interval seconds.</value>
        public Int32 OwnerRefreshIntervalSeconds {
            // doLoad gives this 300 when the OwnerRefreshIntervalSeconds key yields no value. The
            // setter raises m_UpdatedOwnerRefreshIntervalSeconds only on a real change of the
            // integer.
            get { return this.m_OwnerRefreshIntervalSeconds; }
            set {
                if (this.m_OwnerRefreshIntervalSeconds != value) {
                    this.m_OwnerRefreshIntervalSeconds = value;
                    this.m_UpdatedOwnerRefreshIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the remove thread interval seconds.
        /// </summary>
        /// <value>The remove thread interval seconds.</value>
        public Int32 RemoveThreadIntervalSeconds {
            // Read from RemoveThreadIntervalSeconds with a fallback of 60. The change flag is
            // lowered again by both doLoad and Save, so it only reports edits made since the last
            // of those two calls.
            get { return this.m_RemoveThreadIntervalSeconds; }
            set {
                if (this.m_RemoveThreadIntervalSeconds != value) {
                    this.m_RemoveThreadIntervalSeconds = value;
                    this.m_UpdatedRemoveThreadIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ブリッジファイル処理の処理間隔（単位：時）
        /// </summary>
        /// <value>The bridge file interval hours.</value>
        public Int32 BridgeFileIntervalHours {
            // Loaded with a fallback of 24. The value is stored as given: no range check is made,
            // so zero or a negative number is kept and saved exactly like any other.
            get { return this.m_BridgeFileIntervalHours; }
            set {
                if (this.m_BridgeFileIntervalHours != value) {
                    this.m_BridgeFileIntervalHours = value;
                    this.m_UpdatedBridgeFileIntervalHours = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ブリッジサーバのログファイルの保持期限（単位：日）
        /// </summary>
        /// <value>The bridge log file keep limit days.</value>
        public Int32 BridgeLogFileKeepLimitDays {
            // The fallback is 5 when the BridgeLogFileKeepLimitDays key yields nothing. As with
            // every integer here, Save writes it back through SetIntSingleValue only when this
            // setter saw a different value.
            get { return this.m_BridgeLogFileKeepLimitDays; }
            set {
                if (this.m_BridgeLogFileKeepLimitDays != value) {
                    this.m_BridgeLogFileKeepLimitDays = value;
                    this.m_UpdatedBridgeLogFileKeepLimitDays = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ブリッジサーバの一時ファイルの保持期限（単位：日）
        /// </summary>
        /// <value>The bridge temporary file keep limit days.</value>
        public Int32 BridgeTempFileKeepLimitDays {
            // Loaded from BridgeTempFileKeepLimitDays with 2 as the fallback. This is a separate
            // key and flag from the log and access-log limits beside it, so each can be changed
            // and saved on its own.
            get { return this.m_BridgeTempFileKeepLimitDays; }
            set {
                if (this.m_BridgeTempFileKeepLimitDays != value) {
                    this.m_BridgeTempFileKeepLimitDays = value;
                    this.m_UpdatedBridgeTempFileKeepLimitDays = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ブリッジサーバのアクセスログファイルの保持期限（単位：日）
        /// </summary>
        /// <value>The bridge access log file keep limit days.</value>
        public Int32 BridgeAccessLogFileKeepLimitDays {
            // The fallback is 90, the largest of the three day-based keep limits (5, 2 and 90)
            // that doLoad sets.
            get { return this.m_BridgeAccessLogFileKeepLimitDays; }
            set {
                if (this.m_BridgeAccessLogFileKeepLimitDays != value) {
                    this.m_BridgeAccessLogFileKeepLimitDays = value;
                    this.m_UpdatedBridgeAccessLogFileKeepLimitDays = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 監視サーバ　リモートの監視処理の処理間隔（単位：分）
        /// </summary>
        /// <value>The monitor file interval minutes.</value>
        public Int32 MonitorFileIntervalMinutes {
            // Loaded from MonitorFileIntervalMinutes with a fallback of 60. The setter tracks
            // edits through m_UpdatedMonitorFileIntervalMinutes.
            get { return this.m_MonitorFileIntervalMinutes; }
            set {
                if (this.m_MonitorFileIntervalMinutes != value) {
                    this.m_MonitorFileIntervalMinutes = value;
                    this.m_UpdatedMonitorFileIntervalMinutes = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 監視サーバのステータス確認処理の処理間隔（単位：分）
        /// </summary>
        /// <value>The statistics remove monitor file interval minutes.</value>
        public Int32 StatisticsRemoveMonitorFileIntervalMinutes {
            // Loaded from StatisticsRemoveMonitorFileIntervalMinutes with a fallback of 30. Its
            // backing field and flag are declared between the MonitorFileInterval and
            // MonitorFileKeepLimit pairs, which is unlike the order of the properties.
            get { return this.m_StatisticsRemoveMonitorFileIntervalMinutes; }
            set {
                if (this.m_StatisticsRemoveMonitorFileIntervalMinutes != value) {
                    this.m_StatisticsRemoveMonitorFileIntervalMinutes = value;
                    this.m_UpdatedStatisticsRemoveMonitorFileIntervalMinutes = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 監視サーバの監視ファイルの保持期限（単位：時間）
        /// </summary>
        /// <value>The monitor file keep limit hours.</value>
        public Int32 MonitorFileKeepLimitHours {
            // The fallback is 6 hours, if the file yields no value. Compare
            // ExceptionMonitorFileKeepLimitHours, whose fallback of 240 is forty times larger.
            get { return this.m_MonitorFileKeepLimitHours; }
            set {
                if (this.m_MonitorFileKeepLimitHours != value) {
                    this.m_MonitorFileKeepLimitHours = value;
                    this.m_UpdatedMonitorFileKeepLimitHours = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 監視サーバの例外時の監視ファイルの保持期限（単位：時間）
        /// </summary>
        /// <value>The exception monitor file keep limit hours.</value>
        public Int32 ExceptionMonitorFileKeepLimitHours {
            // Loaded with a fallback of 240. It has its own key, field and flag, separate from
            // MonitorFileKeepLimitHours, so either one can be saved without rewriting the other.
            get { return this.m_ExceptionMonitorFileKeepLimitHours; }
            set {
                if (this.m_ExceptionMonitorFileKeepLimitHours != value) {
                    this.m_ExceptionMonitorFileKeepLimitHours = value;
                    this.m_UpdatedExceptionMonitorFileKeepLimitHours = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 監視サーバのステータスファイルの保持期限（単位：時間）
        /// </summary>
        /// <value>The statistics remove file keep limit hours.</value>
        public Int32 StatisticsRemoveFileKeepLimitHours {
            // Loaded from StatisticsRemoveFileKeepLimitHours with a fallback of 48. Nothing here
            // ties it to the other keep limits; each one is read and written independently.
            get { return this.m_StatisticsRemoveFileKeepLimitHours; }
            set {
                if (this.m_StatisticsRemoveFileKeepLimitHours != value) {
                    this.m_StatisticsRemoveFileKeepLimitHours = value;
                    this.m_UpdatedStatisticsRemoveFileKeepLimitHours = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 最大データ保持期間（単位：時間）
        /// </summary>
        /// <value>The maximum keep limit hours.</value>
        public Int32 MaximumKeepLimitHours {
            // The fallback is 10000, the largest integer fallback among the hour-based settings.
            // The value is held as Int32 and passed to SetIntSingleValue unchanged.
            get { return this.m_MaximumKeepLimitHours; }
            set {
                if (this.m_MaximumKeepLimitHours != value) {
                    this.m_MaximumKeepLimitHours = value;
                    this.m_UpdatedMaximumKeepLimitHours = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メール配送を使用する
        /// </summary>
        /// <value><c>true</c> if [use SMTP]; otherwise, <c>false</c>.</value>
        public Boolean UseSMTP {
            // Read with GetBoolSingleValue and a fallback of false, so mail delivery stays off
            // unless the file turns it on. The setter flags only a real flip from true to false or
            // back.
            get { return this.m_UseSMTP; }
            set {
                if (this.m_UseSMTP != value) {
                    this.m_UseSMTP = value;
                    this.m_UpdatedUseSMTP = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰサーバの名称（FQDN）
        /// </summary>
        /// <value>The SMTPFQDN.</value>
        public String SMTPFQDN {
            // Falls back to string.Empty. The != test on String compares text, not references, so
            // assigning an equal string built elsewhere does not raise the flag.
            get { return this.m_SMTPFQDN; }
            set {
                if (this.m_SMTPFQDN != value) {
                    this.m_SMTPFQDN = value;
                    this.m_UpdatedSMTPFQDN = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰサーバのポート番号
        /// </summary>
        /// <value>The SMTP port.</value>
        public Int32 SMTPPort {
            // Loaded with a fallback of 25. It is kept apart from TroubleMailPort, which has its
            // own key even though it has the same fallback.
            get { return this.m_SMTPPort; }
            set {
                if (this.m_SMTPPort != value) {
                    this.m_SMTPPort = value;
                    this.m_UpdatedSMTPPort = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰのメール送信タイプコード（番号）
        ///
        /// 指定可能な拡張用の番号一覧は、「UCS_デザインパターン一式.xlsx/認証方式（通信）」を参照。
        /// 例）開発環境の場合は、システム概要設計Noが記載された番号を設定
        /// </summary>
        /// <value>The type of the SMTP send.</value>
        public Int32 SMTPTypeNumber {
            // This integer is the only stored form of the send type. SMTPSendType reads and writes
            // through it, so both properties share this field and m_UpdatedSMTPTypeNumber. The
            // fallback is 100.
            get { return this.m_SMTPTypeNumber; }
            set {
                if (this.m_SMTPTypeNumber != value) {
                    this.m_SMTPTypeNumber = value;
                    this.m_UpdatedSMTPTypeNumber = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰのメール送信タイプコード（番号）
        ///
        /// 指定可能な拡張用の番号一覧は、「UCS_デザインパターン一式.xlsx/認証方式（通信）」を参照。
        /// 例）開発環境の場合は、システム概要設計Noが記載された番号を設定
        /// </summary>
        /// <value>The type of the SMTP send.</value>
        public Bridge.Mail.SendMail.SendTypeCode SMTPSendType {
            // A C# enum cast accepts any Int32, so a number from the file that names no
            // SendTypeCode member still comes back as that number, typed as the enum, without an
            // error. The fallback of 100 comes back as (SendTypeCode)100.
            get { return (Bridge.Mail.SendMail.SendTypeCode)this.SMTPTypeNumber; }
            // Setting the enum routes through SMTPTypeNumber, so the same equality test and flag
            // apply. Assigning a code equal to the stored number marks nothing.
            set { this.SMTPTypeNumber = (Int32)value; }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰユーザー名
        /// </summary>
        /// <value>The name of the SMTP user.</value>
        public String SMTPUserName {
            // Holds the plain user name. Save writes it as given, and it is also the value from
            // which the CryptoP2 for the password is built, in both doLoad and Save.
            get { return this.m_SMTPUserName; }
            set {
                if (this.m_SMTPUserName != value) {
                    this.m_SMTPUserName = value;
                    this.m_UpdatedSMTPUserName = true;
                    // Raising the password flag together with the name makes Save encode the
                    // password again with a CryptoP2 built from the new name. Without it, the file
                    // would keep a password encoded under the old name while the next doLoad
                    // decodes it with the new one.
                    this.m_UpdatedSMTPUserPassword = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰユーザーパスワード
        /// ※ アクセス時に、暗号化・復号して処理する。
        /// </summary>
        /// <value>The SMTP user password.</value>
        public String SMTPUserPassword {
            // Holds the decoded password while in memory. The file side is handled by doLoad,
            // which decodes when the stored text is not empty, and by Save, which encodes when
            // this value is not empty.
            get { return this.m_SMTPUserPassword; }
            set {
                if (this.m_SMTPUserPassword != value) {
                    this.m_SMTPUserPassword = value;
                    this.m_UpdatedSMTPUserPassword = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ＳＭＴＰ認証タイムアウト時間
        /// </summary>
        /// <value>The SMTP timeout milliseconds.</value>
        public Int32 SMTPTimeoutMilliseconds {
            // The fallback is 240000, which is 240 seconds or four minutes. The same fallback is
            // used for TroubleMailTimeoutMilliseconds.
            get { return this.m_SMTPTimeoutMilliseconds; }
            set {
                if (this.m_SMTPTimeoutMilliseconds != value) {
                    this.m_SMTPTimeoutMilliseconds = value;
                    this.m_UpdatedSMTPTimeoutMilliseconds = true;
                }
            }
        }

        // メール関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets メールキューの監視間隔
        /// </summary>
        /// <value>The mail polling interval milli seconds.</value>
        public Int32 MailPollingIntervalMilliSeconds {
            // Loaded with a fallback of 1000, one second. It is separate from
            // MailPollingIntervalSeconds_Error and _Retry, whose names and fallbacks count in
            // seconds rather than milliseconds.
            get { return this.m_MailPollingIntervalMilliSeconds; }
            set {
                if (this.m_MailPollingIntervalMilliSeconds != value) {
                    this.m_MailPollingIntervalMilliSeconds = value;
                    this.m_UpdatedMailPollingIntervalMilliSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メールキューのエラー時の監視間隔
        /// </summary>
        /// <value>The mail polling interval seconds (error).</value>
        public Int32 MailPollingIntervalSeconds_Error {
            // The fallback is 60. The _Error suffix is part of the key name written to the file,
            // so renaming the constant would make doLoad read a different key.
            get { return this.m_MailPollingIntervalSeconds_Error; }
            set {
                if (this.m_MailPollingIntervalSeconds_Error != value) {
                    this.m_MailPollingIntervalSeconds_Error = value;
                    this.m_UpdatedMailPollingIntervalSeconds_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メールの取得のリトライの時間
        /// </summary>
        /// <value>The mail polling interval seconds (retry).</value>
        public Int32 MailPollingIntervalSeconds_Retry {
            // Loaded with a fallback of 60, equal to the _Error value's fallback. Each value has
            // its own flag, so changing one never causes the other to be written.
            get { return this.m_MailPollingIntervalSeconds_Retry; }
            set {
                if (this.m_MailPollingIntervalSeconds_Retry != value) {
                    this.m_MailPollingIntervalSeconds_Retry = value;
                    this.m_UpdatedMailPollingIntervalSeconds_Retry = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メールの遅延確認の間隔
        /// </summary>
        /// <value>The mail delay check interval seconds.</value>
        public Int32 MailDelayCheckIntervalSeconds {
            // Loaded from MailDelayCheckIntervalSeconds with a fallback of 15. The Statistics and
            // WebHook groups carry delay-check values with the same fallback under their own keys.
            get { return this.m_MailDelayCheckIntervalSeconds; }
            set {
                if (this.m_MailDelayCheckIntervalSeconds != value) {
                    this.m_MailDelayCheckIntervalSeconds = value;
                    this.m_UpdatedMailDelayCheckIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メールの迂回確認の間隔
        /// </summary>
        /// <value>The mail delay check interval minutes (error).</value>
        public Int32 MailDelayCheckIntervalMinutes_Error {
            // The fallback is 15. Its key counts minutes, unlike MailDelayCheckIntervalSeconds
            // beside it, which also falls back to 15.
            get { return this.m_MailDelayCheckIntervalMinutes_Error; }
            set {
                if (this.m_MailDelayCheckIntervalMinutes_Error != value) {
                    this.m_MailDelayCheckIntervalMinutes_Error = value;
                    this.m_UpdatedMailDelayCheckIntervalMinutes_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メール一時停止とみなす時間
        /// </summary>
        /// <value>The mail delay time seconds.</value>
        public Int32 MailDelayTimeSeconds {
            // Loaded with a fallback of 300, five minutes. The same number is the fallback for
            // WebHookDelayTimeSeconds, while StatisticsDelayTimeSeconds uses 600.
            get { return this.m_MailDelayTimeSeconds; }
            set {
                if (this.m_MailDelayTimeSeconds != value) {
                    this.m_MailDelayTimeSeconds = value;
                    this.m_UpdatedMailDelayTimeSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets メールログをデータベースに記録するか。
        /// 初期値は、UCSメールバックアップ＆ログ対応とフラグを統合。（2024/08/10）
        /// </summary>
        /// <value><c>true</c> if [use mail log]; otherwise, <c>false</c>.</value>
        public Boolean UseMailLog {
            // This is the only Boolean setting here whose fallback in doLoad is true, so mail
            // logging stays on when the UseMailLog key yields no value.
            get { return this.m_UseMailLog; }
            set {
                if (this.m_UseMailLog != value) {
                    this.m_UseMailLog = value;
                    this.m_UpdatedUseMailLog = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets スレッド数
        /// </summary>
        /// <value>The mail maximum thread count.</value>
        public Int32 MailMaximumThreadCount {
            // The fallback is 10 when MailMaximumThreadCount yields no value. No lower or upper
            // bound is applied before the value is stored or saved.
            get { return this.m_MailMaximumThreadCount; }
            set {
                if (this.m_MailMaximumThreadCount != value) {
                    this.m_MailMaximumThreadCount = value;
                    this.m_UpdatedMailMaximumThreadCount = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets スレッド処理待ち間隔
        /// </summary>
        /// <value>The mail thread interval milliseconds.</value>
        public Int32 MailThreadIntervalMilliseconds {
            // Loaded from MailThreadIntervalMilliseconds with a fallback of 1000. It has its own
            // flag, separate from the polling interval that shares the same fallback.
            get { return this.m_MailThreadIntervalMilliseconds; }
            set {
                if (this.m_MailThreadIntervalMilliseconds != value) {
                    this.m_MailThreadIntervalMilliseconds = value;
                    this.m_UpdatedMailThreadIntervalMilliseconds = true;
                }
            }
        }
        // --------------------------------------------------
        // メール関連のパラメータ設定（終了）

        // 統計情報関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets ステータス確認を使用する
        /// </summary>
        /// <value><c>true</c> if [use statistics]; otherwise, <c>false</c>.</value>
        public Boolean UseStatistics {
            // Read with a fallback of false. Like the other Use flags except UseMailLog, the
            // feature stays off unless the file sets it.
            get { return this.m_UseStatistics; }
            set {
                if (this.m_UseStatistics != value) {
                    this.m_UseStatistics = value;
                    this.m_UpdatedUseStatistics = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ステータス確認の間隔
        /// </summary>
        /// <value>The statistics polling interval milli seconds.</value>
        public Int32 StatisticsPollingIntervalMilliSeconds {
            // The fallback is 1000, matching the mail and WebHook polling values, but stored under
            // the StatisticsPollingIntervalMilliSeconds key.
            get { return this.m_StatisticsPollingIntervalMilliSeconds; }
            set {
                if (this.m_StatisticsPollingIntervalMilliSeconds != value) {
                    this.m_StatisticsPollingIntervalMilliSeconds = value;
                    this.m_UpdatedStatisticsPollingIntervalMilliSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ステータス結果取得のエラー時のリトライの間隔
        /// </summary>
        /// <value>The statistics polling interval seconds (error).</value>
        public Int32 StatisticsPollingIntervalSeconds_Error {
            // The fallback is 300. This is higher than the mail group's 60 for the matching _Error
            // key.
            get { return this.m_StatisticsPollingIntervalSeconds_Error; }
            set {
                if (this.m_StatisticsPollingIntervalSeconds_Error != value) {
                    this.m_StatisticsPollingIntervalSeconds_Error = value;
                    this.m_UpdatedStatisticsPollingIntervalSeconds_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ステータス結果取得のリトライの間隔
        /// </summary>
        /// <value>The statistics polling interval seconds (retry).</value>
        public Int32 StatisticsPollingIntervalSeconds_Retry {
            // Loaded with a fallback of 30. This is the only polling _Retry value whose fallback
            // is not 60.
            get { return this.m_StatisticsPollingIntervalSeconds_Retry; }
            set {
                if (this.m_StatisticsPollingIntervalSeconds_Retry != value) {
                    this.m_StatisticsPollingIntervalSeconds_Retry = value;
                    this.m_UpdatedStatisticsPollingIntervalSeconds_Retry = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ステータス結果取得の遅延確認の間隔
        /// </summary>
        /// <value>The statistics delay check interval seconds.</value>
        public Int32 StatisticsDelayCheckIntervalSeconds {
            // The fallback is 15, the same as the mail and WebHook delay-check seconds. Each is
            // saved under its own key.
            get { return this.m_StatisticsDelayCheckIntervalSeconds; }
            set {
                if (this.m_StatisticsDelayCheckIntervalSeconds != value) {
                    this.m_StatisticsDelayCheckIntervalSeconds = value;
                    this.m_UpdatedStatisticsDelayCheckIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ステータス結果取得の迂回確認の間隔
        /// </summary>
        /// <value>The statistics delay check interval minutes (error).</value>
        public Int32 StatisticsDelayCheckIntervalMinutes_Error {
            // Loaded from StatisticsDelayCheckIntervalMinutes_Error with a fallback of 15. It is
            // tracked by m_UpdatedStatisticsDelayCheckIntervalMinutes_Error.
            get { return this.m_StatisticsDelayCheckIntervalMinutes_Error; }
            set {
                if (this.m_StatisticsDelayCheckIntervalMinutes_Error != value) {
                    this.m_StatisticsDelayCheckIntervalMinutes_Error = value;
                    this.m_UpdatedStatisticsDelayCheckIntervalMinutes_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets ステータス結果取得の一時停止とみなす時間
        /// </summary>
        /// <value>The statistics delay time seconds.</value>
        public Int32 StatisticsDelayTimeSeconds {
            // The fallback is 600, twice the 300 used for the mail and WebHook delay times.
            get { return this.m_StatisticsDelayTimeSeconds; }
            set {
                if (this.m_StatisticsDelayTimeSeconds != value) {
                    this.m_StatisticsDelayTimeSeconds = value;
                    this.m_UpdatedStatisticsDelayTimeSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 稼働状況確認のスレッド数
        /// </summary>
        /// <value>The statistics maximum thread count.</value>
        public Int32 StatisticsMaximumThreadCount {
            // Loaded with a fallback of 10. This group's thread count is read and saved
            // independently of MailMaximumThreadCount and WebHookMaximumThreadCount.
            get { return this.m_StatisticsMaximumThreadCount; }
            set {
                if (this.m_StatisticsMaximumThreadCount != value) {
                    this.m_StatisticsMaximumThreadCount = value;
                    this.m_UpdatedStatisticsMaximumThreadCount = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 稼働状況確認のスレッド処理待ち間隔
        /// </summary>
        /// <value>The statistics thread interval milliseconds.</value>
        public Int32 StatisticsThreadIntervalMilliseconds {
            // The fallback is 1000. This is the last setting in the statistics group that doLoad
            // reads, and the last flag of that group that doClearUpdate lowers.
            get { return this.m_StatisticsThreadIntervalMilliseconds; }
            set {
                if (this.m_StatisticsThreadIntervalMilliseconds != value) {
                    this.m_StatisticsThreadIntervalMilliseconds = value;
                    this.m_UpdatedStatisticsThreadIntervalMilliseconds = true;
                }
            }
        }
        // --------------------------------------------------
        // 統計情報関連のパラメータ設定（終了）

        // データベース下監視関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets データベースの定期監視を利用するか
        /// </summary>
        /// <value><c>true</c> if [use database monitor]; otherwise, <c>false</c>.</value>
        public Boolean UseDBMonitor {
            // Read with GetBoolSingleValue and a fallback of false. Save writes it back with
            // SetBoolSingleValue only when the setter saw a change.
            get { return this.m_UseDBMonitor; }
            set {
                if (this.m_UseDBMonitor != value) {
                    this.m_UseDBMonitor = value;
                    this.m_UpdatedUseDBMonitor = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets データベースの定期監視処理の処理間隔（単位：分）
        /// </summary>
        /// <value>The database monitor interval minutes.</value>
        public Int32 DBMonitorIntervalMinutes {
            // The fallback is 5. Every integer in the database-monitor group uses 5 as its
            // fallback.
            get { return this.m_DBMonitorIntervalMinutes; }
            set {
                if (this.m_DBMonitorIntervalMinutes != value) {
                    this.m_DBMonitorIntervalMinutes = value;
                    this.m_UpdatedDBMonitorIntervalMinutes = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets データベースの定期監視の迂回確認の間隔
        /// </summary>
        /// <value>The database monitor interval minutes (error).</value>
        public Int32 DBMonitorIntervalMinutes_Error {
            // Loaded from DBMonitorIntervalMinutes_Error with a fallback of 5. It is a separate
            // key from DBMonitorIntervalMinutes, even though both start at the same number.
            get { return this.m_DBMonitorIntervalMinutes_Error; }
            set {
                if (this.m_DBMonitorIntervalMinutes_Error != value) {
                    this.m_DBMonitorIntervalMinutes_Error = value;
                    this.m_UpdatedDBMonitorIntervalMinutes_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets スレッド数
        /// </summary>
        /// <value>The database monitor maximum thread count.</value>
        public Int32 DBMonitorMaximumThreadCount {
            // The fallback is 5, half the 10 used for the other thread counts in this class.
            get { return this.m_DBMonitorMaximumThreadCount; }
            set {
                if (this.m_DBMonitorMaximumThreadCount != value) {
                    this.m_DBMonitorMaximumThreadCount = value;
                    this.m_UpdatedDBMonitorMaximumThreadCount = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets スレッド処理待ち間隔
        /// </summary>
        /// <value>The database monitor thread interval seconds.</value>
        public Int32 DBMonitorThreadIntervalSeconds {
            // Loaded with a fallback of 5. Its key counts seconds, while the thread intervals of
            // the mail, statistics, WebHook and phone groups count milliseconds.
            get { return this.m_DBMonitorThreadIntervalSeconds; }
            set {
                if (this.m_DBMonitorThreadIntervalSeconds != value) {
                    this.m_DBMonitorThreadIntervalSeconds = value;
                    this.m_UpdatedDBMonitorThreadIntervalSeconds = true;
                }
            }
        }
        // --------------------------------------------------
        // データベース下監視関連のパラメータ設定（終了）

        // 電話コール関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets 電話コールするか
        /// </summary>
        /// <value><c>true</c> if [use phone call]; otherwise, <c>false</c>.</value>
        public Boolean UsePhoneCall {
            // Read with a fallback of false. Setting it only marks the value for Save and does not
            // act on anything by itself.
            get { return this.m_UsePhoneCall; }
            set {
                if (this.m_UsePhoneCall != value) {
                    this.m_UsePhoneCall = value;
                    this.m_UpdatedUsePhoneCall = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 電話コールマスタリストの更新間隔
        /// </summary>
        /// <value>The phone master refresh interval seconds.</value>
        public Int32 PhoneMasterRefreshIntervalSeconds {
            // The fallback is 900, fifteen minutes, the largest fallback in the phone group.
            get { return this.m_PhoneMasterRefreshIntervalSeconds; }
            set {
                if (this.m_PhoneMasterRefreshIntervalSeconds != value) {
                    this.m_PhoneMasterRefreshIntervalSeconds = value;
                    this.m_UpdatedPhoneMasterRefreshIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 電話コールの監視の監視間隔
        /// </summary>
        /// <value>The phone monitor interval seconds.</value>
        public Int32 PhoneMonitorIntervalSeconds {
            // Loaded from PhoneMonitorIntervalSeconds with a fallback of 60.
            get { return this.m_PhoneMonitorIntervalSeconds; }
            set {
                if (this.m_PhoneMonitorIntervalSeconds != value) {
                    this.m_PhoneMonitorIntervalSeconds = value;
                    this.m_UpdatedPhoneMonitorIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 電話コールシステムのステータス確認の監視間隔
        /// </summary>
        /// <value>The phone status check interval seconds.</value>
        public Int32 PhoneStatusCheckIntervalSeconds {
            // The fallback is 10. The setter raises m_UpdatedPhoneStatusCheckIntervalSeconds only
            // when the number actually changes.
            get { return this.m_PhoneStatusCheckIntervalSeconds; }
            set {
                if (this.m_PhoneStatusCheckIntervalSeconds != value) {
                    this.m_PhoneStatusCheckIntervalSeconds = value;
                    this.m_UpdatedPhoneStatusCheckIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 電話コールの遅延確認の間隔
        /// </summary>
        /// <value>The phone delay interval seconds.</value>
        public Int32 PhoneDelayIntervalSeconds {
            // Loaded with a fallback of 300. It is a separate key from PhoneDelayTimeSeconds,
            // whose fallback is 120.
            get { return this.m_PhoneDelayIntervalSeconds; }
            set {
                if (this.m_PhoneDelayIntervalSeconds != value) {
                    this.m_PhoneDelayIntervalSeconds = value;
                    this.m_UpdatedPhoneDelayIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 遅延が無いとみなす時間（単位：秒）
        /// </summary>
        /// <value>The phone delay time seconds.</value>
        public Int32 PhoneDelayTimeSeconds {
            // The fallback is 120. This and PhoneDelayTimeSeconds_Instance below share the same
            // doc text, but they are read from and saved to two distinct keys.
            get { return this.m_PhoneDelayTimeSeconds; }
            set {
                if (this.m_PhoneDelayTimeSeconds != value) {
                    this.m_PhoneDelayTimeSeconds = value;
                    this.m_UpdatedPhoneDelayTimeSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 遅延が無いとみなす時間（単位：秒）
        /// </summary>
        /// <value>The phone delay time seconds (instance).</value>
        public Int32 PhoneDelayTimeSeconds_Instance {
            // Loaded from PhoneDelayTimeSeconds_Instance with a fallback of 300, compared with 120
            // for PhoneDelayTimeSeconds. Each value has its own flag.
            get { return this.m_PhoneDelayTimeSeconds_Instance; }
            set {
                if (this.m_PhoneDelayTimeSeconds_Instance != value) {
                    this.m_PhoneDelayTimeSeconds_Instance = value;
                    this.m_UpdatedPhoneDelayTimeSeconds_Instance = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 電話コールのスレッド数
        /// </summary>
        /// <value>The phone worker thread maximum count.</value>
        public Int32 PhoneWorkerThreadMaximumCount {
            // The fallback is 10. The key name puts Worker before Thread, unlike
            // MailMaximumThreadCount, so the c_ constant must be used as it stands.
            get { return this.m_PhoneWorkerThreadMaximumCount; }
            set {
                if (this.m_PhoneWorkerThreadMaximumCount != value) {
                    this.m_PhoneWorkerThreadMaximumCount = value;
                    this.m_UpdatedPhoneWorkerThreadMaximumCount = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 電話コールのスレッド処理待ち間隔
        /// </summary>
        /// <value>The phone worker thread interval milliseconds.</value>
        public Int32 PhoneWorkerThreadIntervalMilliseconds {
            // Loaded with a fallback of 500, the only thread-interval fallback below 1000
            // milliseconds.
            get { return this.m_PhoneWorkerThreadIntervalMilliseconds; }
            set {
                if (this.m_PhoneWorkerThreadIntervalMilliseconds != value) {
                    this.m_PhoneWorkerThreadIntervalMilliseconds = value;
                    this.m_UpdatedPhoneWorkerThreadIntervalMilliseconds = true;
                }
            }
        }
        // --------------------------------------------------
        // 電話コール関連のパラメータ設定（終了）

        // 障害サーバ実行コマンド関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets 障害サーバ実行コマンドを実行するか
        /// </summary>
        /// <value><c>true</c> if [use trouble command]; otherwise, <c>false</c>.</value>
        public Boolean UseTroubleCommand {
            // Read with a fallback of false. It is saved independently of TroubleCommandPath, so
            // turning it on does not require a path to be set first.
            get { return this.m_UseTroubleCommand; }
            set {
                if (this.m_UseTroubleCommand != value) {
                    this.m_UseTroubleCommand = value;
                    this.m_UpdatedUseTroubleCommand = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害サーバ実行コマンドのフルパス
        /// </summary>
        /// <value>The trouble command path.</value>
        public String TroubleCommandPath {
            // Falls back to string.Empty. The value is stored and saved as plain text, with no
            // path checks in this class.
            get { return this.m_TroubleCommandPath; }
            set {
                if (this.m_TroubleCommandPath != value) {
                    this.m_TroubleCommandPath = value;
                    this.m_UpdatedTroubleCommandPath = true;
                }
            }
        }
        // --------------------------------------------------
        // 障害サーバ実行コマンド関連のパラメータ設定（終了）

        // 障害サーバ送信メール関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets 障害発生通知メールを送信するか
        /// </summary>
        /// <value><c>true</c> if [use trouble mail]; otherwise, <c>false</c>.</value>
        public Boolean UseTroubleMail {
            // Read with a fallback of false. The SMTP settings under the TroubleMail keys below
            // are loaded whatever this value is.
            get { return this.m_UseTroubleMail; }
            set {
                if (this.m_UseTroubleMail != value) {
                    this.m_UseTroubleMail = value;
                    this.m_UpdatedUseTroubleMail = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知メールの送信先のＳＭＴＰサーバの名称（FQDN）
        /// </summary>
        /// <value>The trouble mail FQDN.</value>
        public String TroubleMailFQDN {
            // Falls back to string.Empty. This is a separate server name from SMTPFQDN, so the two
            // mail paths can point at different hosts.
            get { return this.m_TroubleMailFQDN; }
            set {
                if (this.m_TroubleMailFQDN != value) {
                    this.m_TroubleMailFQDN = value;
                    this.m_UpdatedTroubleMailFQDN = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知メールの送信先のＳＭＴＰサーバのポート番号
        /// </summary>
        /// <value>The trouble mail port.</value>
        public Int32 TroubleMailPort {
            // Loaded from TroubleMailPort with a fallback of 25, the same as SMTPPort, but saved
            // under its own key.
            get { return this.m_TroubleMailPort; }
            set {
                if (this.m_TroubleMailPort != value) {
                    this.m_TroubleMailPort = value;
                    this.m_UpdatedTroubleMailPort = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＳＭＴＰのメール送信タイプコード（番号）
        ///
        /// 指定可能な拡張用の番号一覧は、「UCS_デザインパターン一式.xlsx/認証方式（通信）」を参照。
        /// 例）開発環境の場合は、システム概要設計Noが記載された番号を設定
        /// </summary>
        /// <value>The type of the trouble mail send.</value>
        public Int32 TroubleMailTypeNumber {
            // Backing integer for TroubleMailSendType, with a fallback of 100. Both properties
            // share this field and its flag.
            get { return this.m_TroubleMailTypeNumber; }
            set {
                if (this.m_TroubleMailTypeNumber != value) {
                    this.m_TroubleMailTypeNumber = value;
                    this.m_UpdatedTroubleMailTypeNumber = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＳＭＴＰのメール送信タイプコード（番号）
        ///
        /// 指定可能な拡張用の番号一覧は、「UCS_デザインパターン一式.xlsx/認証方式（通信）」を参照。
        /// 例）開発環境の場合は、システム概要設計Noが記載された番号を設定
        /// </summary>
        /// <value>The type of the trouble mail send.</value>
        public SendMail.SendTypeCode TroubleMailSendType {
            // The cast from the stored integer accepts numbers that are not members of
            // SendTypeCode, as any C# enum cast does, so no error is raised here for an unknown
            // type number.
            get { return (SendMail.SendTypeCode)this.TroubleMailTypeNumber; }
            // Writes through TroubleMailTypeNumber, so an equal code leaves
            // m_UpdatedTroubleMailTypeNumber unchanged.
            set { this.TroubleMailTypeNumber = (Int32)value; }
        }

        /// <summary>
        /// Gets or sets 障害発生通知メールの送信先のＳＭＴＰユーザー名
        /// </summary>
        /// <value>The name of the trouble mail user.</value>
        public String TroubleMailUserName {
            // The plain user name is also the value from which the CryptoP2 that encodes and
            // decodes TroubleMailUserPassword is built.
            get { return this.m_TroubleMailUserName; }
            set {
                if (this.m_TroubleMailUserName != value) {
                    this.m_TroubleMailUserName = value;
                    this.m_UpdatedTroubleMailUserName = true;
                    // The password flag is raised with the name so that Save encodes the password
                    // again under a CryptoP2 built from the new name. Otherwise the file would
                    // keep a password encoded under the old name.
                    this.m_UpdatedTroubleMailUserPassword = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知メールの送信先のＳＭＴＰユーザーパスワード
        /// ※ アクセス時に、暗号化・復号して処理する。
        /// </summary>
        /// <value>The trouble mail user password.</value>
        public String TroubleMailUserPassword {
            // Held decoded in memory. doLoad decodes non-empty stored text, and Save encodes
            // non-empty values, both using TroubleMailUserName.
            get { return this.m_TroubleMailUserPassword; }
            set {
                if (this.m_TroubleMailUserPassword != value) {
                    this.m_TroubleMailUserPassword = value;
                    this.m_UpdatedTroubleMailUserPassword = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＳＭＴＰ認証タイムアウト時間
        /// </summary>
        /// <value>The trouble mail timeout milliseconds.</value>
        public Int32 TroubleMailTimeoutMilliseconds {
            // The fallback is 240000, four minutes, the same as SMTPTimeoutMilliseconds.
            get { return this.m_TroubleMailTimeoutMilliseconds; }
            set {
                if (this.m_TroubleMailTimeoutMilliseconds != value) {
                    this.m_TroubleMailTimeoutMilliseconds = value;
                    this.m_UpdatedTroubleMailTimeoutMilliseconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＦＲＯＭが設定されていない場合に利用するＦＲＯＭの値
        /// </summary>
        /// <value>The trouble mail from.</value>
        public String TroubleMailFrom {
            // Falls back to string.Empty. It is stored as a single string, unlike the To, CC and
            // BCC lists, which are arrays.
            get { return this.m_TroubleMailFrom; }
            set {
                if (this.m_TroubleMailFrom != value) {
                    this.m_TroubleMailFrom = value;
                    this.m_UpdatedTroubleMailFrom = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＴＯが設定されていない場合に利用するＴＯの値
        /// </summary>
        /// <value>The trouble mail tos.</value>
        public String[] TroubleMailTos {
            // The array comes straight from the Params of the TroubleMailTos entry in doLoad, and
            // Save puts the held array back into Params.
            get { return this.m_TroubleMailTos; }
            set {
                // There is no equality test for arrays. Any assignment, even of the same reference
                // or of an array with the same items, raises the flag, and Save then writes it.
                this.m_TroubleMailTos = value;
                // Edits made to the items of the returned array, rather than a new assignment, go
                // through no setter, so they raise no flag and Save does not write them.
                this.m_UpdatedTroubleMailTos = true;
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＣＣが設定されていない場合に利用するＣＣの値
        /// </summary>
        /// <value>The trouble mail CCS.</value>
        public String[] TroubleMailCCs {
            // Same array handling as TroubleMailTos: loaded from Params, flagged on every
            // assignment, and written back to Params by Save.
            get { return this.m_TroubleMailCCs; }
            set {
                // Stored without a comparison, so an assignment always counts as a change.
                this.m_TroubleMailCCs = value;
                this.m_UpdatedTroubleMailCCs = true;
            }
        }

        /// <summary>
        /// Gets or sets 障害発生通知のＢＣＣが設定されていない場合に利用するＢＣＣの値
        /// </summary>
        /// <value>The trouble mail BCCS.</value>
        public String[] TroubleMailBCCs {
            // Same array handling as the To and CC lists, under the TroubleMailBCCs key.
            get { return this.m_TroubleMailBCCs; }
            set {
                // Stored without a comparison, so an assignment always counts as a change.
                this.m_TroubleMailBCCs = value;
                this.m_UpdatedTroubleMailBCCs = true;
            }
        }
        // --------------------------------------------------
        // 障害サーバ送信メール関連のパラメータ設定（終了）

        // WebHook呼び出し関連のパラメータ設定（開始）
        // --------------------------------------------------
        /// <summary>
        /// Gets or sets WebHookキューの監視間隔
        /// </summary>
        /// <value>The web hook polling interval milli seconds.</value>
        public Int32 WebHookPollingIntervalMilliSeconds {
            // The fallback is 1000, one second, the same as the mail polling value, but saved
            // under the WebHook key.
            get { return this.m_WebHookPollingIntervalMilliSeconds; }
            set {
                if (this.m_WebHookPollingIntervalMilliSeconds != value) {
                    this.m_WebHookPollingIntervalMilliSeconds = value;
                    this.m_UpdatedWebHookPollingIntervalMilliSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookキューのエラー時の監視間隔
        /// </summary>
        /// <value>The web hook polling interval seconds (error).</value>
        public Int32 WebHookPollingIntervalSeconds_Error {
            // Loaded with a fallback of 60.
            get { return this.m_WebHookPollingIntervalSeconds_Error; }
            set {
                if (this.m_WebHookPollingIntervalSeconds_Error != value) {
                    this.m_WebHookPollingIntervalSeconds_Error = value;
                    this.m_UpdatedWebHookPollingIntervalSeconds_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookの取得のリトライの時間
        /// </summary>
        /// <value>The web hook polling interval seconds (retry).</value>
        public Int32 WebHookPollingIntervalSeconds_Retry {
            // The fallback is 60. It is tracked separately from the _Error value above.
            get { return this.m_WebHookPollingIntervalSeconds_Retry; }
            set {
                if (this.m_WebHookPollingIntervalSeconds_Retry != value) {
                    this.m_WebHookPollingIntervalSeconds_Retry = value;
                    this.m_UpdatedWebHookPollingIntervalSeconds_Retry = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookの遅延確認の間隔
        /// </summary>
        /// <value>The web hook delay check interval seconds.</value>
        public Int32 WebHookDelayCheckIntervalSeconds {
            // Loaded with a fallback of 15.
            get { return this.m_WebHookDelayCheckIntervalSeconds; }
            set {
                if (this.m_WebHookDelayCheckIntervalSeconds != value) {
                    this.m_WebHookDelayCheckIntervalSeconds = value;
                    this.m_UpdatedWebHookDelayCheckIntervalSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookの迂回確認の間隔
        /// </summary>
        /// <value>The web hook delay check interval minutes (error).</value>
        public Int32 WebHookDelayCheckIntervalMinutes_Error {
            // The fallback is 15. This key counts minutes, like the mail and statistics _Error
            // delay checks.
            get { return this.m_WebHookDelayCheckIntervalMinutes_Error; }
            set {
                if (this.m_WebHookDelayCheckIntervalMinutes_Error != value) {
                    this.m_WebHookDelayCheckIntervalMinutes_Error = value;
                    this.m_UpdatedWebHookDelayCheckIntervalMinutes_Error = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHook一時停止とみなす時間
        /// </summary>
        /// <value>The web hook delay time seconds.</value>
        public Int32 WebHookDelayTimeSeconds {
            // Loaded with a fallback of 300.
            get { return this.m_WebHookDelayTimeSeconds; }
            set {
                if (this.m_WebHookDelayTimeSeconds != value) {
                    this.m_WebHookDelayTimeSeconds = value;
                    this.m_UpdatedWebHookDelayTimeSeconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookのスレッド数
        /// </summary>
        /// <value>The web hook maximum thread count.</value>
        public Int32 WebHookMaximumThreadCount {
            // The fallback is 10, the same as the mail, statistics and phone thread counts.
            get { return this.m_WebHookMaximumThreadCount; }
            set {
                if (this.m_WebHookMaximumThreadCount != value) {
                    this.m_WebHookMaximumThreadCount = value;
                    this.m_UpdatedWebHookMaximumThreadCount = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookのスレッド処理待ち間隔
        /// </summary>
        /// <value>The web hook thread interval milliseconds.</value>
        public Int32 WebHookThreadIntervalMilliseconds {
            // Loaded with a fallback of 1000.
            get { return this.m_WebHookThreadIntervalMilliseconds; }
            set {
                if (this.m_WebHookThreadIntervalMilliseconds != value) {
                    this.m_WebHookThreadIntervalMilliseconds = value;
                    this.m_UpdatedWebHookThreadIntervalMilliseconds = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets WebHookへの要求のタイムアウトまでの時間
        /// </summary>
        /// <value>The slack timeout milliseconds.</value>
        public Int32 SlackTimeoutMilliseconds {
            // The fallback is 60000, sixty seconds. It is read and saved after all the other
            // WebHook keys and is kept in a region of its own.
            get { return this.m_SlackTimeoutMilliseconds; }
            set {
                if (this.m_SlackTimeoutMilliseconds != value) {
                    this.m_SlackTimeoutMilliseconds = value;
                    this.m_UpdatedSlackTimeoutMilliseconds = true;
                }
            }
        }
        // --------------------------------------------------
        // WebHook呼び出し関連のパラメータ設定（終了）



        #region コンストラクタ

        private INIConditionSRV() {
            // The constructor is private, so INIInstance is the only way to create an instance.
            // Loading happens at once, so the object is never seen with unread fields.
            this.doLoad();
        }

        #endregion

        #region メソッド
        // ----------------------------------------------------------------------
        /// <summary>
        /// 更新が発生した際のリロード用
        /// </summary>
        public void Reload() {
            // Runs the same doLoad as the constructor. It replaces m_INIFile with a new INIFile,
            // overwrites every field from disk and lowers all flags, so values set but not yet
            // saved are lost. It takes no mutex here.
            this.doLoad();
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// ロージャー
        /// </summary>
        private void doLoad() {
            // INIファイルデータを読込、プロパティに退避
            // ----------------------------------------
            this.m_INIFile = new INIFile(INISystem.INIFileFolderPath, INIConditionSRV.c_FileName, false);

            // ----------------------------------------
            // INIファイルから各プロパティに設定
            // 整数
            this.m_ServiceStartWaitSeconds_Boot = this.m_INIFile[INIConditionSRV.c_ServiceStartWaitSeconds_Boot].GetIntSingleValue(defaultValue: 10);
            // These assignments go to the fields directly and bypass the setters, so loading
            // raises no change flags. The named defaultValue is the number used when
            // GetIntSingleValue finds nothing to read. Here the fallback is 0.
            this.m_ServiceStartWaitSeconds_Quick = this.m_INIFile[INIConditionSRV.c_ServiceStartWaitSeconds_Quick].GetIntSingleValue(defaultValue: 0);
            this.m_OwnerRefreshIntervalSeconds = this.m_INIFile[INIConditionSRV.c_OwnerRefreshIntervalSeconds].GetIntSingleValue(defaultValue: 300);
            this.m_RemoveThreadIntervalSeconds = this.m_INIFile[INIConditionSRV.c_RemoveThreadIntervalSeconds].GetIntSingleValue(defaultValue: 60);

            // The four Bridge values are read here with fallbacks of 24, 5, 2 and 90, matching the
            // order of the properties.
            this.m_BridgeFileIntervalHours = this.m_INIFile[INIConditionSRV.c_BridgeFileIntervalHours].GetIntSingleValue(defaultValue: 24);
            this.m_BridgeLogFileKeepLimitDays = this.m_INIFile[INIConditionSRV.c_BridgeLogFileKeepLimitDays].GetIntSingleValue(defaultValue: 5);
            this.m_BridgeTempFileKeepLimitDays = this.m_INIFile[INIConditionSRV.c_BridgeTempFileKeepLimitDays].GetIntSingleValue(defaultValue: 2);
            this.m_BridgeAccessLogFileKeepLimitDays = this.m_INIFile[INIConditionSRV.c_BridgeAccessLogFileKeepLimitDays].GetIntSingleValue(defaultValue: 90);

            // The monitor keys are read in a different order from the one in which their fields
            // are declared. The order does not matter, because each line writes only its own
            // field.
            this.m_MonitorFileIntervalMinutes = this.m_INIFile[INIConditionSRV.c_MonitorFileIntervalMinutes].GetIntSingleValue(defaultValue: 60);
            this.m_MonitorFileKeepLimitHours = this.m_INIFile[INIConditionSRV.c_MonitorFileKeepLimitHours].GetIntSingleValue(defaultValue: 6);
            this.m_ExceptionMonitorFileKeepLimitHours = this.m_INIFile[INIConditionSRV.c_ExceptionMonitorFileKeepLimitHours].GetIntSingleValue(defaultValue: 240);
            this.m_StatisticsRemoveMonitorFileIntervalMinutes = this.m_INIFile[INIConditionSRV.c_StatisticsRemoveMonitorFileIntervalMinutes].GetIntSingleValue(defaultValue: 30);
            this.m_StatisticsRemoveFileKeepLimitHours = this.m_INIFile[INIConditionSRV.c_StatisticsRemoveFileKeepLimitHours].GetIntSingleValue(defaultValue: 48);
            // A fallback of 10000 is used when MaximumKeepLimitHours yields nothing.
            this.m_MaximumKeepLimitHours = this.m_INIFile[INIConditionSRV.c_MaximumKeepLimitHours].GetIntSingleValue(defaultValue: 10000);

            // メール配送関連
            this.m_SMTPFQDN = this.m_INIFile[INIConditionSRV.c_SMTPFQDN].GetStringSingleValue(string.Empty);
            // The port falls back to 25 when the SMTPPort key yields no value.
            this.m_SMTPPort = this.m_INIFile[INIConditionSRV.c_SMTPPort].GetIntSingleValue(defaultValue: 25);
            // The stored type number falls back to 100, and SMTPSendType casts this same number to
            // SendTypeCode.
            this.m_SMTPTypeNumber = this.m_INIFile[INIConditionSRV.c_SMTPTypeNumber].GetIntSingleValue(defaultValue: 100);
            // The user name must be read before the password below, because the CryptoP2 that
            // decodes the password is built from it.
            this.m_SMTPUserName = this.m_INIFile[INIConditionSRV.c_SMTPUserName].GetStringSingleValue(string.Empty);
            // 暗号化パスワード
            this.m_SMTPUserPassword = this.m_INIFile[INIConditionSRV.c_SMTPUserPassword].GetStringSingleValue(string.Empty);
            // Empty stored text skips decoding and stays empty. This matches Save, which writes
            // string.Empty instead of encoding an empty password, so an empty password survives a
            // save and load unchanged.
            if (this.m_SMTPUserPassword.Length > 0) {
                // Built from the user name just loaded. If the name in the file was changed by
                // hand, this CryptoP2 differs from the one that encoded the stored text.
                CryptoP2 crypto = new CryptoP2(this.m_SMTPUserName);
                // The field is overwritten with the decoded text, so after loading it holds the
                // plain password and never the stored form.
                this.m_SMTPUserPassword = crypto.Decode(this.m_SMTPUserPassword);
            }
            // 240000 milliseconds, four minutes, when the key yields no value.
            this.m_SMTPTimeoutMilliseconds = this.m_INIFile[INIConditionSRV.c_SMTPTimeoutMilliseconds].GetIntSingleValue(defaultValue: 240000);
            // UseSMTP is read after the other SMTP values. Nothing depends on this order, since
            // each value is stored separately.
            this.m_UseSMTP = this.m_INIFile[INIConditionSRV.c_UseSMTP].GetBoolSingleValue(false);

            // メール関連のパラメータ設定
            this.m_MailPollingIntervalMilliSeconds = this.m_INIFile[INIConditionSRV.c_MailPollingIntervalMilliSeconds].GetIntSingleValue(defaultValue: 1000);
            // The mail group reads nine keys here, one for each mail property, with fallbacks of
            // 1000, 60, 60, 15, 15, 300, true, 10 and 1000.
            this.m_MailPollingIntervalSeconds_Error = this.m_INIFile[INIConditionSRV.c_MailPollingIntervalSeconds_Error].GetIntSingleValue(defaultValue: 60);
            this.m_MailPollingIntervalSeconds_Retry = this.m_INIFile[INIConditionSRV.c_MailPollingIntervalSeconds_Retry].GetIntSingleValue(defaultValue: 60);
            this.m_MailDelayCheckIntervalSeconds = this.m_INIFile[INIConditionSRV.c_MailDelayCheckIntervalSeconds].GetIntSingleValue(defaultValue: 15);
            this.m_MailDelayCheckIntervalMinutes_Error = this.m_INIFile[INIConditionSRV.c_MailDelayCheckIntervalMinutes_Error].GetIntSingleValue(defaultValue: 15);
            this.m_MailDelayTimeSeconds = this.m_INIFile[INIConditionSRV.c_MailDelayTimeSeconds].GetIntSingleValue(defaultValue: 300);
            // The bool fallback of true keeps mail logging on when the key yields no value.
            this.m_UseMailLog = this.m_INIFile[INIConditionSRV.c_UseMailLog].GetBoolSingleValue(true);
            this.m_MailMaximumThreadCount = this.m_INIFile[INIConditionSRV.c_MailMaximumThreadCount].GetIntSingleValue(defaultValue: 10);
            this.m_MailThreadIntervalMilliseconds = this.m_INIFile[INIConditionSRV.c_MailThreadIntervalMilliseconds].GetIntSingleValue(defaultValue: 1000);

            // 統計情報関連のパラメータ設定
            this.m_UseStatistics = this.m_INIFile[INIConditionSRV.c_UseStatistics].GetBoolSingleValue(false);
            // The statistics fallbacks run 1000, 300, 30, 15, 15, 600, 10 and 1000, one for each
            // integer property of that group.
            this.m_StatisticsPollingIntervalMilliSeconds = this.m_INIFile[INIConditionSRV.c_StatisticsPollingIntervalMilliSeconds].GetIntSingleValue(defaultValue: 1000);
            this.m_StatisticsPollingIntervalSeconds_Error = this.m_INIFile[INIConditionSRV.c_StatisticsPollingIntervalSeconds_Error].GetIntSingleValue(defaultValue: 300);
            this.m_StatisticsPollingIntervalSeconds_Retry = this.m_INIFile[INIConditionSRV.c_StatisticsPollingIntervalSeconds_Retry].GetIntSingleValue(defaultValue: 30);
            this.m_StatisticsDelayCheckIntervalSeconds = this.m_INIFile[INIConditionSRV.c_StatisticsDelayCheckIntervalSeconds].GetIntSingleValue(defaultValue: 15);
            this.m_StatisticsDelayCheckIntervalMinutes_Error = this.m_INIFile[INIConditionSRV.c_StatisticsDelayCheckIntervalMinutes_Error].GetIntSingleValue(defaultValue: 15);
            this.m_StatisticsDelayTimeSeconds = this.m_INIFile[INIConditionSRV.c_StatisticsDelayTimeSeconds].GetIntSingleValue(defaultValue: 600);
            this.m_StatisticsMaximumThreadCount = this.m_INIFile[INIConditionSRV.c_StatisticsMaximumThreadCount].GetIntSingleValue(defaultValue: 10);
            this.m_StatisticsThreadIntervalMilliseconds = this.m_INIFile[INIConditionSRV.c_StatisticsThreadIntervalMilliseconds].GetIntSingleValue(defaultValue: 1000);

            // データベース監視関連のパラメータ設定
            this.m_UseDBMonitor = this.m_INIFile[INIConditionSRV.c_UseDBMonitor].GetBoolSingleValue(false);
            // All four integer fallbacks of the database-monitor group are 5.
            this.m_DBMonitorIntervalMinutes = this.m_INIFile[INIConditionSRV.c_DBMonitorIntervalMinutes].GetIntSingleValue(defaultValue: 5);
            this.m_DBMonitorIntervalMinutes_Error = this.m_INIFile[INIConditionSRV.c_DBMonitorIntervalMinutes_Error].GetIntSingleValue(defaultValue: 5);
            this.m_DBMonitorMaximumThreadCount = this.m_INIFile[INIConditionSRV.c_DBMonitorMaximumThreadCount].GetIntSingleValue(defaultValue: 5);
            this.m_DBMonitorThreadIntervalSeconds = this.m_INIFile[INIConditionSRV.c_DBMonitorThreadIntervalSeconds].GetIntSingleValue(defaultValue: 5);

            // 電話コール関連のパラメータ設定
            this.m_UsePhoneCall = this.m_INIFile[INIConditionSRV.c_UsePhoneCall].GetBoolSingleValue(false);
            // The phone fallbacks are 900, 60, 10, 300, 120, 300, 10 and 500.
            this.m_PhoneMasterRefreshIntervalSeconds = this.m_INIFile[INIConditionSRV.c_PhoneMasterRefreshIntervalSeconds].GetIntSingleValue(defaultValue: 900);
            this.m_PhoneMonitorIntervalSeconds = this.m_INIFile[INIConditionSRV.c_PhoneMonitorIntervalSeconds].GetIntSingleValue(defaultValue: 60);
            this.m_PhoneStatusCheckIntervalSeconds = this.m_INIFile[INIConditionSRV.c_PhoneStatusCheckIntervalSeconds].GetIntSingleValue(defaultValue: 10);
            this.m_PhoneDelayIntervalSeconds = this.m_INIFile[INIConditionSRV.c_PhoneDelayIntervalSeconds].GetIntSingleValue(defaultValue: 300);
            this.m_PhoneDelayTimeSeconds = this.m_INIFile[INIConditionSRV.c_PhoneDelayTimeSeconds].GetIntSingleValue(defaultValue: 120);
            this.m_PhoneDelayTimeSeconds_Instance = this.m_INIFile[INIConditionSRV.c_PhoneDelayTimeSeconds_Instance].GetIntSingleValue(defaultValue: 300);
            this.m_PhoneWorkerThreadMaximumCount = this.m_INIFile[INIConditionSRV.c_PhoneWorkerThreadMaximumCount].GetIntSingleValue(defaultValue: 10);
            this.m_PhoneWorkerThreadIntervalMilliseconds = this.m_INIFile[INIConditionSRV.c_PhoneWorkerThreadIntervalMilliseconds].GetIntSingleValue(defaultValue: 500);

            // 障害サーバ実行コマンド
            this.m_UseTroubleCommand = this.m_INIFile[INIConditionSRV.c_UseTroubleCommand].GetBoolSingleValue(false);
            // The command path falls back to string.Empty. The class stores it as given and runs
            // no command itself.
            this.m_TroubleCommandPath = this.m_INIFile[INIConditionSRV.c_TroubleCommandPath].GetStringSingleValue(string.Empty);

            // 障害サーバ送信メール
            this.m_UseTroubleMail = this.m_INIFile[INIConditionSRV.c_UseTroubleMail].GetBoolSingleValue(false);
            // The trouble-mail SMTP settings mirror the delivery settings above, each under its
            // own TroubleMail key.
            this.m_TroubleMailFQDN = this.m_INIFile[INIConditionSRV.c_TroubleMailFQDN].GetStringSingleValue(string.Empty);
            this.m_TroubleMailPort = this.m_INIFile[INIConditionSRV.c_TroubleMailPort].GetIntSingleValue(defaultValue: 25);
            this.m_TroubleMailTypeNumber = this.m_INIFile[INIConditionSRV.c_TroubleMailTypeNumber].GetIntSingleValue(defaultValue: 100);
            // Read before the password for the same reason as SMTPUserName: the CryptoP2 that
            // decodes the password is built from this name.
            this.m_TroubleMailUserName = this.m_INIFile[INIConditionSRV.c_TroubleMailUserName].GetStringSingleValue(string.Empty);
            // 暗号化パスワード
            this.m_TroubleMailUserPassword = this.m_INIFile[INIConditionSRV.c_TroubleMailUserPassword].GetStringSingleValue(string.Empty);
            // An empty stored password is not decoded and stays empty, in step with Save's
            // empty-string branch.
            if (this.m_TroubleMailUserPassword.Length > 0) {
                // A new CryptoP2 is built from the trouble-mail user name, independent of the one
                // used for SMTPUserPassword.
                CryptoP2 crypto = new CryptoP2(this.m_TroubleMailUserName);
                // After this, m_TroubleMailUserPassword holds the decoded text that the property
                // hands out.
                this.m_TroubleMailUserPassword = crypto.Decode(this.m_TroubleMailUserPassword);
            }
            // The fallback is 240000 milliseconds, the same as the SMTP timeout.
            this.m_TroubleMailTimeoutMilliseconds = this.m_INIFile[INIConditionSRV.c_TroubleMailTimeoutMilliseconds].GetIntSingleValue(defaultValue: 240000);
            this.m_TroubleMailFrom = this.m_INIFile[INIConditionSRV.c_TroubleMailFrom].GetStringSingleValue(string.Empty);
            // The lists are taken from Params as they come, with no fallback value, unlike the
            // scalar keys.
            this.m_TroubleMailTos = this.m_INIFile[INIConditionSRV.c_TroubleMailTos].Params;
            // The CC list is loaded the same way as the To list.
            this.m_TroubleMailCCs = this.m_INIFile[INIConditionSRV.c_TroubleMailCCs].Params;
            // The BCC list is loaded the same way as the To and CC lists.
            this.m_TroubleMailBCCs = this.m_INIFile[INIConditionSRV.c_TroubleMailBCCs].Params;

            // WebHook呼び出し関連のパラメータ設定
            this.m_WebHookPollingIntervalMilliSeconds = this.m_INIFile[INIConditionSRV.c_WebHookPollingIntervalMilliSeconds].GetIntSingleValue(defaultValue: 1000);
            // The WebHook fallbacks run 1000, 60, 60, 15, 15, 300, 10 and 1000, the same numbers
            // as the mail group, minus its UseMailLog value.
            this.m_WebHookPollingIntervalSeconds_Error = this.m_INIFile[INIConditionSRV.c_WebHookPollingIntervalSeconds_Error].GetIntSingleValue(defaultValue: 60);
            this.m_WebHookPollingIntervalSeconds_Retry = this.m_INIFile[INIConditionSRV.c_WebHookPollingIntervalSeconds_Retry].GetIntSingleValue(defaultValue: 60);
            this.m_WebHookDelayCheckIntervalSeconds = this.m_INIFile[INIConditionSRV.c_WebHookDelayCheckIntervalSeconds].GetIntSingleValue(defaultValue: 15);
            this.m_WebHookDelayCheckIntervalMinutes_Error = this.m_INIFile[INIConditionSRV.c_WebHookDelayCheckIntervalMinutes_Error].GetIntSingleValue(defaultValue: 15);
            this.m_WebHookDelayTimeSeconds = this.m_INIFile[INIConditionSRV.c_WebHookDelayTimeSeconds].GetIntSingleValue(defaultValue: 300);
            this.m_WebHookMaximumThreadCount = this.m_INIFile[INIConditionSRV.c_WebHookMaximumThreadCount].GetIntSingleValue(defaultValue: 10);
            this.m_WebHookThreadIntervalMilliseconds = this.m_INIFile[INIConditionSRV.c_WebHookThreadIntervalMilliseconds].GetIntSingleValue(defaultValue: 1000);
            // 60000 milliseconds, one minute, is used when SlackTimeoutMilliseconds yields no
            // value.
            this.m_SlackTimeoutMilliseconds = this.m_INIFile[INIConditionSRV.c_SlackTimeoutMilliseconds].GetIntSingleValue(defaultValue: 60000);

            // ----------------------------------------
            // すべてのフラグを下す。
            this.doClearUpdate();
        }

        // ----------------------------------------------------------------------
        /// <summary>
        /// ロージャー
        /// </summary>
        private void doClearUpdate() {
            // doClearUpdate lowers every change flag. doLoad calls it so that a freshly read
            // instance reports nothing to save, and Save calls it so that a second Save with no
            // edits in between writes no keys.
            this.m_UpdatedServiceStartWaitSeconds_Boot = false;
            this.m_UpdatedServiceStartWaitSeconds_Quick = false;
            this.m_UpdatedOwnerRefreshIntervalSeconds = false;
            this.m_UpdatedRemoveThreadIntervalSeconds = false;

            // The Bridge and monitor flags are lowered together, in a different order from their
            // fields. Only the full set matters here.
            this.m_UpdatedBridgeFileIntervalHours = false;
            this.m_UpdatedBridgeLogFileKeepLimitDays = false;
            this.m_UpdatedBridgeTempFileKeepLimitDays = false;
            this.m_UpdatedBridgeAccessLogFileKeepLimitDays = false;
            this.m_UpdatedMonitorFileIntervalMinutes = false;
            this.m_UpdatedMonitorFileKeepLimitHours = false;
            this.m_UpdatedExceptionMonitorFileKeepLimitHours = false;
            this.m_UpdatedStatisticsRemoveMonitorFileIntervalMinutes = false;
            this.m_UpdatedStatisticsRemoveFileKeepLimitHours = false;
            this.m_UpdatedMaximumKeepLimitHours = false;

            // メール配送関連
            this.m_UpdatedUseSMTP = false;
            // The SMTP flags are lowered here. UseSMTP is cleared first, unlike in doLoad, where
            // it is read last.
            this.m_UpdatedSMTPFQDN = false;
            this.m_UpdatedSMTPPort = false;
            this.m_UpdatedSMTPTypeNumber = false;
            this.m_UpdatedSMTPUserName = false;
            // Lowering this flag also undoes the extra raise done by the SMTPUserName setter.
            this.m_UpdatedSMTPUserPassword = false;
            this.m_UpdatedSMTPTimeoutMilliseconds = false;
            // メール関連のパラメータ設定（開始）
            this.m_UpdatedMailPollingIntervalMilliSeconds = false;
            // The mail group's nine flags, including the one for UseMailLog, are cleared in
            // property order.
            this.m_UpdatedMailPollingIntervalSeconds_Error = false;
            this.m_UpdatedMailPollingIntervalSeconds_Retry = false;
            this.m_UpdatedMailDelayCheckIntervalSeconds = false;
            this.m_UpdatedMailDelayCheckIntervalMinutes_Error = false;
            this.m_UpdatedMailDelayTimeSeconds = false;
            this.m_UpdatedUseMailLog = false;
            this.m_UpdatedMailMaximumThreadCount = false;
            this.m_UpdatedMailThreadIntervalMilliseconds = false;

            // 統計情報関連のパラメータ設定（開始）
            this.m_UpdatedUseStatistics = false;
            // The statistics flags are cleared in property order.
            this.m_UpdatedStatisticsPollingIntervalMilliSeconds = false;
            this.m_UpdatedStatisticsPollingIntervalSeconds_Error = false;
            this.m_UpdatedStatisticsPollingIntervalSeconds_Retry = false;
            this.m_UpdatedStatisticsDelayCheckIntervalSeconds = false;
            this.m_UpdatedStatisticsDelayCheckIntervalMinutes_Error = false;
            this.m_UpdatedStatisticsDelayTimeSeconds = false;
            this.m_UpdatedStatisticsMaximumThreadCount = false;
            this.m_UpdatedStatisticsThreadIntervalMilliseconds = false;

            // データベース監視関連のパラメータ設定（開始）
            this.m_UpdatedUseDBMonitor = false;
            // The database-monitor flags are cleared here.
            this.m_UpdatedDBMonitorIntervalMinutes = false;
            this.m_UpdatedDBMonitorIntervalMinutes_Error = false;
            this.m_UpdatedDBMonitorMaximumThreadCount = false;
            this.m_UpdatedDBMonitorThreadIntervalSeconds = false;

            // 電話コール関連のパラメータ設定（開始）
            this.m_UpdatedUsePhoneCall = false;
            // The phone flags are cleared here, including the separate one for
            // PhoneDelayTimeSeconds_Instance.
            this.m_UpdatedPhoneMasterRefreshIntervalSeconds = false;
            this.m_UpdatedPhoneMonitorIntervalSeconds = false;
            this.m_UpdatedPhoneStatusCheckIntervalSeconds = false;
            this.m_UpdatedPhoneDelayIntervalSeconds = false;
            this.m_UpdatedPhoneDelayTimeSeconds = false;
            this.m_UpdatedPhoneDelayTimeSeconds_Instance = false;
            this.m_UpdatedPhoneWorkerThreadMaximumCount = false;
            this.m_UpdatedPhoneWorkerThreadIntervalMilliseconds = false;

            // 障害サーバ実行コマンド
            this.m_UpdatedUseTroubleCommand = false;
            // The two command flags are cleared.
            this.m_UpdatedTroubleCommandPath = false;

            // 障害サーバ送信メール
            this.m_UpdatedUseTroubleMail = false;
            this.m_UpdatedTroubleMailFQDN = false;
            this.m_UpdatedTroubleMailPort = false;
            this.m_UpdatedTroubleMailTypeNumber = false;
            this.m_UpdatedTroubleMailUserName = false;
            // This undoes the extra raise done by the TroubleMailUserName setter.
            this.m_UpdatedTroubleMailUserPassword = false;
            this.m_UpdatedTroubleMailTimeoutMilliseconds = false;
            this.m_UpdatedTroubleMailFrom = false;
            // The array flags are lowered here as well, so a list assigned earlier is not written
            // again on the next Save.
            this.m_UpdatedTroubleMailTos = false;
            this.m_UpdatedTroubleMailCCs = false;
            this.m_UpdatedTroubleMailBCCs = false;

            // WebHook呼び出し関連のパラメータ設定（開始）
            this.m_UpdatedWebHookPollingIntervalMilliSeconds = false;
            this.m_UpdatedWebHookPollingIntervalSeconds_Error = false;
            this.m_UpdatedWebHookPollingIntervalSeconds_Retry = false;
            this.m_UpdatedWebHookDelayCheckIntervalSeconds = false;
            this.m_UpdatedWebHookDelayCheckIntervalMinutes_Error = false;
            this.m_UpdatedWebHookDelayTimeSeconds = false;
            this.m_UpdatedWebHookMaximumThreadCount = false;
            // The WebHook flags are cleared. The SlackTimeoutMilliseconds flag just below is the
            // last one cleared.
            this.m_UpdatedWebHookThreadIntervalMilliseconds = false;

            // WebHook呼び出し関連のパラメータ設定（開始）
            this.m_UpdatedSlackTimeoutMilliseconds = false;
        }

        /// <summary>
        /// Save All
        /// </summary>
        public void Save() {
            // ----------------------------------------
            // プロパティからINIファイルに設定
            // 整数
            if (this.m_UpdatedServiceStartWaitSeconds_Boot) { this.m_INIFile[INIConditionSRV.c_ServiceStartWaitSeconds_Boot].SetIntSingleValue(this.m_ServiceStartWaitSeconds_Boot); }
            // Each line of Save tests one flag and, only when it is raised, copies the field into
            // the INIFile under its c_ key. Keys that were not flagged are not set on the INIFile
            // object.
            if (this.m_UpdatedServiceStartWaitSeconds_Quick) { this.m_INIFile[INIConditionSRV.c_ServiceStartWaitSeconds_Quick].SetIntSingleValue(this.m_ServiceStartWaitSeconds_Quick); }
            if (this.m_UpdatedOwnerRefreshIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_OwnerRefreshIntervalSeconds].SetIntSingleValue(this.m_OwnerRefreshIntervalSeconds); }
            if (this.m_UpdatedRemoveThreadIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_RemoveThreadIntervalSeconds].SetIntSingleValue(this.m_RemoveThreadIntervalSeconds); }

            // The Bridge day and hour values are written with SetIntSingleValue, the counterpart
            // of GetIntSingleValue used in doLoad.
            if (this.m_UpdatedBridgeFileIntervalHours) { this.m_INIFile[INIConditionSRV.c_BridgeFileIntervalHours].SetIntSingleValue(this.m_BridgeFileIntervalHours); }
            if (this.m_UpdatedBridgeLogFileKeepLimitDays) { this.m_INIFile[INIConditionSRV.c_BridgeLogFileKeepLimitDays].SetIntSingleValue(this.m_BridgeLogFileKeepLimitDays); }
            if (this.m_UpdatedBridgeTempFileKeepLimitDays) { this.m_INIFile[INIConditionSRV.c_BridgeTempFileKeepLimitDays].SetIntSingleValue(this.m_BridgeTempFileKeepLimitDays); }
            if (this.m_UpdatedBridgeAccessLogFileKeepLimitDays) { this.m_INIFile[INIConditionSRV.c_BridgeAccessLogFileKeepLimitDays].SetIntSingleValue(this.m_BridgeAccessLogFileKeepLimitDays); }

            // The monitor and keep-limit values follow the same pattern, each guarded by its own
            // flag.
            if (this.m_UpdatedMonitorFileIntervalMinutes) { this.m_INIFile[INIConditionSRV.c_MonitorFileIntervalMinutes].SetIntSingleValue(this.m_MonitorFileIntervalMinutes); }
            if (this.m_UpdatedMonitorFileKeepLimitHours) { this.m_INIFile[INIConditionSRV.c_MonitorFileKeepLimitHours].SetIntSingleValue(this.m_MonitorFileKeepLimitHours); }
            if (this.m_UpdatedExceptionMonitorFileKeepLimitHours) { this.m_INIFile[INIConditionSRV.c_ExceptionMonitorFileKeepLimitHours].SetIntSingleValue(this.m_ExceptionMonitorFileKeepLimitHours); }
            if (this.m_UpdatedStatisticsRemoveMonitorFileIntervalMinutes) { this.m_INIFile[INIConditionSRV.c_StatisticsRemoveMonitorFileIntervalMinutes].SetIntSingleValue(this.m_StatisticsRemoveMonitorFileIntervalMinutes); }
            if (this.m_UpdatedStatisticsRemoveFileKeepLimitHours) { this.m_INIFile[INIConditionSRV.c_StatisticsRemoveFileKeepLimitHours].SetIntSingleValue(this.m_StatisticsRemoveFileKeepLimitHours); }
            if (this.m_UpdatedMaximumKeepLimitHours) { this.m_INIFile[INIConditionSRV.c_MaximumKeepLimitHours].SetIntSingleValue(this.m_MaximumKeepLimitHours); }

            // メール配送関連
            if (this.m_UpdatedUseSMTP) { this.m_INIFile[INIConditionSRV.c_UseSMTP].SetBoolSingleValue(this.m_UseSMTP); }
            // String settings use SetStringSingleValue. An empty string is written as given.
            if (this.m_UpdatedSMTPFQDN) { this.m_INIFile[INIConditionSRV.c_SMTPFQDN].SetStringSingleValue(this.m_SMTPFQDN); }
            if (this.m_UpdatedSMTPPort) { this.m_INIFile[INIConditionSRV.c_SMTPPort].SetIntSingleValue(this.m_SMTPPort); }
            if (this.m_UpdatedSMTPTypeNumber) { this.m_INIFile[INIConditionSRV.c_SMTPTypeNumber].SetIntSingleValue(this.m_SMTPTypeNumber); }
            // The user name is written before the password block. The password block then uses the
            // in-memory name, whichever order the file ends up in.
            if (this.m_UpdatedSMTPUserName) { this.m_INIFile[INIConditionSRV.c_SMTPUserName].SetStringSingleValue(this.m_SMTPUserName); }
            // This flag is raised by either the password or the user-name setter, so a name change
            // alone also leads to the password being encoded again.
            if (this.m_UpdatedSMTPUserPassword) {
                // An empty password is stored as string.Empty without encoding. doLoad then skips
                // decoding, so the empty value comes back as empty.
                if (this.m_SMTPUserPassword.Length == 0) {
                    this.m_INIFile[INIConditionSRV.c_SMTPUserPassword].SetStringSingleValue(string.Empty);
                } else {
                    // Built from the current in-memory user name. This is the same value doLoad
                    // will use next time, as long as the name is saved in the same call.
                    CryptoP2 crypto = new CryptoP2(this.m_SMTPUserName);
                    // The encoded text, not the plain password, goes into the file. The field
                    // itself keeps the plain text.
                    this.m_INIFile[INIConditionSRV.c_SMTPUserPassword].SetStringSingleValue(crypto.Encode(this.m_SMTPUserPassword));
                }
            }
            // The timeout is written only when its own flag is raised.
            if (this.m_UpdatedSMTPTimeoutMilliseconds) { this.m_INIFile[INIConditionSRV.c_SMTPTimeoutMilliseconds].SetIntSingleValue(this.m_SMTPTimeoutMilliseconds); }
            // メール関連のパラメータ設定（開始）
            if (this.m_UpdatedMailPollingIntervalMilliSeconds) { this.m_INIFile[INIConditionSRV.c_MailPollingIntervalMilliSeconds].SetIntSingleValue(this.m_MailPollingIntervalMilliSeconds); }
            if (this.m_UpdatedMailPollingIntervalSeconds_Error) { this.m_INIFile[INIConditionSRV.c_MailPollingIntervalSeconds_Error].SetIntSingleValue(this.m_MailPollingIntervalSeconds_Error); }
            if (this.m_UpdatedMailPollingIntervalSeconds_Retry) { this.m_INIFile[INIConditionSRV.c_MailPollingIntervalSeconds_Retry].SetIntSingleValue(this.m_MailPollingIntervalSeconds_Retry); }
            if (this.m_UpdatedMailDelayCheckIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_MailDelayCheckIntervalSeconds].SetIntSingleValue(this.m_MailDelayCheckIntervalSeconds); }
            if (this.m_UpdatedMailDelayCheckIntervalMinutes_Error) { this.m_INIFile[INIConditionSRV.c_MailDelayCheckIntervalMinutes_Error].SetIntSingleValue(this.m_MailDelayCheckIntervalMinutes_Error); }
            if (this.m_UpdatedMailDelayTimeSeconds) { this.m_INIFile[INIConditionSRV.c_MailDelayTimeSeconds].SetIntSingleValue(this.m_MailDelayTimeSeconds); }
            // The mail-log setting is written with SetBoolSingleValue, so its stored form matches
            // what GetBoolSingleValue reads.
            if (this.m_UpdatedUseMailLog) { this.m_INIFile[INIConditionSRV.c_UseMailLog].SetBoolSingleValue(this.m_UseMailLog); }
            if (this.m_UpdatedMailMaximumThreadCount) { this.m_INIFile[INIConditionSRV.c_MailMaximumThreadCount].SetIntSingleValue(this.m_MailMaximumThreadCount); }
            if (this.m_UpdatedMailThreadIntervalMilliseconds) { this.m_INIFile[INIConditionSRV.c_MailThreadIntervalMilliseconds].SetIntSingleValue(this.m_MailThreadIntervalMilliseconds); }

            // 統計情報関連のパラメータ設定（開始）
            if (this.m_UpdatedUseStatistics) { this.m_INIFile[INIConditionSRV.c_UseStatistics].SetBoolSingleValue(this.m_UseStatistics); }
            // The statistics integers are written under their own keys, each guarded by its own
            // flag.
            if (this.m_UpdatedStatisticsPollingIntervalMilliSeconds) { this.m_INIFile[INIConditionSRV.c_StatisticsPollingIntervalMilliSeconds].SetIntSingleValue(this.m_StatisticsPollingIntervalMilliSeconds); }
            if (this.m_UpdatedStatisticsPollingIntervalSeconds_Error) { this.m_INIFile[INIConditionSRV.c_StatisticsPollingIntervalSeconds_Error].SetIntSingleValue(this.m_StatisticsPollingIntervalSeconds_Error); }
            if (this.m_UpdatedStatisticsPollingIntervalSeconds_Retry) { this.m_INIFile[INIConditionSRV.c_StatisticsPollingIntervalSeconds_Retry].SetIntSingleValue(this.m_StatisticsPollingIntervalSeconds_Retry); }
            if (this.m_UpdatedStatisticsDelayCheckIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_StatisticsDelayCheckIntervalSeconds].SetIntSingleValue(this.m_StatisticsDelayCheckIntervalSeconds); }
            if (this.m_UpdatedStatisticsDelayCheckIntervalMinutes_Error) { this.m_INIFile[INIConditionSRV.c_StatisticsDelayCheckIntervalMinutes_Error].SetIntSingleValue(this.m_StatisticsDelayCheckIntervalMinutes_Error); }
            if (this.m_UpdatedStatisticsDelayTimeSeconds) { this.m_INIFile[INIConditionSRV.c_StatisticsDelayTimeSeconds].SetIntSingleValue(this.m_StatisticsDelayTimeSeconds); }
            if (this.m_UpdatedStatisticsMaximumThreadCount) { this.m_INIFile[INIConditionSRV.c_StatisticsMaximumThreadCount].SetIntSingleValue(this.m_StatisticsMaximumThreadCount); }
            if (this.m_UpdatedStatisticsThreadIntervalMilliseconds) { this.m_INIFile[INIConditionSRV.c_StatisticsThreadIntervalMilliseconds].SetIntSingleValue(this.m_StatisticsThreadIntervalMilliseconds); }

            // データベースの定期監視関連のパラメータ設定（開始）
            if (this.m_UpdatedUseDBMonitor) { this.m_INIFile[INIConditionSRV.c_UseDBMonitor].SetBoolSingleValue(this.m_UseDBMonitor); }
            // The database-monitor integers are written next.
            if (this.m_UpdatedDBMonitorIntervalMinutes) { this.m_INIFile[INIConditionSRV.c_DBMonitorIntervalMinutes].SetIntSingleValue(this.m_DBMonitorIntervalMinutes); }
            if (this.m_UpdatedDBMonitorIntervalMinutes_Error) { this.m_INIFile[INIConditionSRV.c_DBMonitorIntervalMinutes_Error].SetIntSingleValue(this.m_DBMonitorIntervalMinutes_Error); }
            if (this.m_UpdatedDBMonitorMaximumThreadCount) { this.m_INIFile[INIConditionSRV.c_DBMonitorMaximumThreadCount].SetIntSingleValue(this.m_DBMonitorMaximumThreadCount); }
            if (this.m_UpdatedDBMonitorThreadIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_DBMonitorThreadIntervalSeconds].SetIntSingleValue(this.m_DBMonitorThreadIntervalSeconds); }

            // 電話コール関連のパラメータ設定（開始）
            if (this.m_UpdatedUsePhoneCall) { this.m_INIFile[INIConditionSRV.c_UsePhoneCall].SetBoolSingleValue(this.m_UsePhoneCall); }
            // The phone integers are written one flag at a time.
            if (this.m_UpdatedPhoneMasterRefreshIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_PhoneMasterRefreshIntervalSeconds].SetIntSingleValue(this.m_PhoneMasterRefreshIntervalSeconds); }
            if (this.m_UpdatedPhoneMonitorIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_PhoneMonitorIntervalSeconds].SetIntSingleValue(this.m_PhoneMonitorIntervalSeconds); }
            if (this.m_UpdatedPhoneStatusCheckIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_PhoneStatusCheckIntervalSeconds].SetIntSingleValue(this.m_PhoneStatusCheckIntervalSeconds); }
            if (this.m_UpdatedPhoneDelayIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_PhoneDelayIntervalSeconds].SetIntSingleValue(this.m_PhoneDelayIntervalSeconds); }
            if (this.m_UpdatedPhoneDelayTimeSeconds) { this.m_INIFile[INIConditionSRV.c_PhoneDelayTimeSeconds].SetIntSingleValue(this.m_PhoneDelayTimeSeconds); }
            if (this.m_UpdatedPhoneDelayTimeSeconds_Instance) { this.m_INIFile[INIConditionSRV.c_PhoneDelayTimeSeconds_Instance].SetIntSingleValue(this.m_PhoneDelayTimeSeconds_Instance); }
            if (this.m_UpdatedPhoneWorkerThreadMaximumCount) { this.m_INIFile[INIConditionSRV.c_PhoneWorkerThreadMaximumCount].SetIntSingleValue(this.m_PhoneWorkerThreadMaximumCount); }
            if (this.m_UpdatedPhoneWorkerThreadIntervalMilliseconds) { this.m_INIFile[INIConditionSRV.c_PhoneWorkerThreadIntervalMilliseconds].SetIntSingleValue(this.m_PhoneWorkerThreadIntervalMilliseconds); }

            // 障害サーバ実行コマンド
            if (this.m_UpdatedUseTroubleCommand) { this.m_INIFile[INIConditionSRV.c_UseTroubleCommand].SetBoolSingleValue(this.m_UseTroubleCommand); }
            // The command path is written as plain text, with no encoding.
            if (this.m_UpdatedTroubleCommandPath) { this.m_INIFile[INIConditionSRV.c_TroubleCommandPath].SetStringSingleValue(this.m_TroubleCommandPath); }

            // 障害サーバ送信メール
            if (this.m_UpdatedUseTroubleMail) { this.m_INIFile[INIConditionSRV.c_UseTroubleMail].SetBoolSingleValue(this.m_UseTroubleMail); }
            if (this.m_UpdatedTroubleMailFQDN) { this.m_INIFile[INIConditionSRV.c_TroubleMailFQDN].SetStringSingleValue(this.m_TroubleMailFQDN); }
            if (this.m_UpdatedTroubleMailPort) { this.m_INIFile[INIConditionSRV.c_TroubleMailPort].SetIntSingleValue(this.m_TroubleMailPort); }
            if (this.m_UpdatedTroubleMailTypeNumber) { this.m_INIFile[INIConditionSRV.c_TroubleMailTypeNumber].SetIntSingleValue(this.m_TroubleMailTypeNumber); }
            // The trouble-mail user name is written ahead of its password block, in the same order
            // as the SMTP pair.
            if (this.m_UpdatedTroubleMailUserName) { this.m_INIFile[INIConditionSRV.c_TroubleMailUserName].SetStringSingleValue(this.m_TroubleMailUserName); }
            // This flag may have been raised only by a change of TroubleMailUserName. The password
            // is then encoded again under the new name.
            if (this.m_UpdatedTroubleMailUserPassword) {
                // An empty password is stored empty and left unencoded, matching the length check
                // in doLoad.
                if (this.m_TroubleMailUserPassword.Length == 0) {
                    this.m_INIFile[INIConditionSRV.c_TroubleMailUserPassword].SetStringSingleValue(string.Empty);
                } else {
                    // Built from the in-memory trouble-mail user name. doLoad will build its
                    // CryptoP2 from the same name when it reads the file back.
                    CryptoP2 crypto = new CryptoP2(this.m_TroubleMailUserName);
                    // The stored text is the encoded form. TroubleMailUserPassword keeps returning
                    // the plain value.
                    this.m_INIFile[INIConditionSRV.c_TroubleMailUserPassword].SetStringSingleValue(crypto.Encode(this.m_TroubleMailUserPassword));
                }
            }
            if (this.m_UpdatedTroubleMailTimeoutMilliseconds) { this.m_INIFile[INIConditionSRV.c_TroubleMailTimeoutMilliseconds].SetIntSingleValue(this.m_TroubleMailTimeoutMilliseconds); }
            if (this.m_UpdatedTroubleMailFrom) { this.m_INIFile[INIConditionSRV.c_TroubleMailFrom].SetStringSingleValue(this.m_TroubleMailFrom); }
            // The held array replaces the entry's Params as a whole. A null array is passed on as
            // it is.
            if (this.m_UpdatedTroubleMailTos) { this.m_INIFile[INIConditionSRV.c_TroubleMailTos].Params = this.m_TroubleMailTos; }
            // The CC list is handled the same way as the To list.
            if (this.m_UpdatedTroubleMailCCs) { this.m_INIFile[INIConditionSRV.c_TroubleMailCCs].Params = this.m_TroubleMailCCs; }
            // The BCC list is handled the same way as the To and CC lists.
            if (this.m_UpdatedTroubleMailBCCs) { this.m_INIFile[INIConditionSRV.c_TroubleMailBCCs].Params = this.m_TroubleMailBCCs; }

            // WebHook呼び出し関連のパラメータ設定（開始）
            if (this.m_UpdatedWebHookPollingIntervalMilliSeconds) { this.m_INIFile[INIConditionSRV.c_WebHookPollingIntervalMilliSeconds].SetIntSingleValue(this.m_WebHookPollingIntervalMilliSeconds); }
            if (this.m_UpdatedWebHookPollingIntervalSeconds_Error) { this.m_INIFile[INIConditionSRV.c_WebHookPollingIntervalSeconds_Error].SetIntSingleValue(this.m_WebHookPollingIntervalSeconds_Error); }
            if (this.m_UpdatedWebHookPollingIntervalSeconds_Retry) { this.m_INIFile[INIConditionSRV.c_WebHookPollingIntervalSeconds_Retry].SetIntSingleValue(this.m_WebHookPollingIntervalSeconds_Retry); }
            if (this.m_UpdatedWebHookDelayCheckIntervalSeconds) { this.m_INIFile[INIConditionSRV.c_WebHookDelayCheckIntervalSeconds].SetIntSingleValue(this.m_WebHookDelayCheckIntervalSeconds); }
            if (this.m_UpdatedWebHookDelayCheckIntervalMinutes_Error) { this.m_INIFile[INIConditionSRV.c_WebHookDelayCheckIntervalMinutes_Error].SetIntSingleValue(this.m_WebHookDelayCheckIntervalMinutes_Error); }
            if (this.m_UpdatedWebHookDelayTimeSeconds) { this.m_INIFile[INIConditionSRV.c_WebHookDelayTimeSeconds].SetIntSingleValue(this.m_WebHookDelayTimeSeconds); }
            if (this.m_UpdatedWebHookMaximumThreadCount) { this.m_INIFile[INIConditionSRV.c_WebHookMaximumThreadCount].SetIntSingleValue(this.m_WebHookMaximumThreadCount); }
            // After the Slack timeout, the whole INIFile is saved with UCSEnvironments.SystemCD,
            // and then the flags are lowered. If that save throws, doClearUpdate is never reached
            // and the flags stay raised, so a later Save tries the same keys again.
            if (this.m_UpdatedWebHookThreadIntervalMilliseconds) { this.m_INIFile[INIConditionSRV.c_WebHookThreadIntervalMilliseconds].SetIntSingleValue(this.m_WebHookThreadIntervalMilliseconds); }

            // WebHook呼び出し関連のパラメータ設定（開始）
            if (this.m_UpdatedSlackTimeoutMilliseconds) { this.m_INIFile[INIConditionSRV.c_SlackTimeoutMilliseconds].SetIntSingleValue(this.m_SlackTimeoutMilliseconds); }

            // ----------------------------------------
            // 該当のiniファイルを更新する。
            this.m_INIFile.Save(UCSEnvironments.SystemCD);

            // すべてのフラグを下す。
            this.doClearUpdate();
        }
        #endregion

        // ----------------------------------------------------------------------
        #region 設定項目
        /// <summary>
        /// 固定値　ini：[ServiceStartWaitSeconds_Boot]
        /// </summary>
        private const string c_ServiceStartWaitSeconds_Boot = "ServiceStartWaitSeconds_Boot";
        /// <summary>
        /// Backing store for ServiceStartWaitSeconds_Boot. It is filled by doLoad and written by
        /// Save under the key in the constant above.
        /// </summary>
        private Int32 m_ServiceStartWaitSeconds_Boot;
        /// <summary>
        /// True from the first real change made through the setter until the next Save or doLoad.
        /// </summary>
        private Boolean m_UpdatedServiceStartWaitSeconds_Boot;

        /// <summary>
        /// 固定値　ini：[ServiceStartWaitSeconds_Quick]
        /// </summary>
        private const string c_ServiceStartWaitSeconds_Quick = "ServiceStartWaitSeconds_Quick";
        /// <summary>
        /// Holds ServiceStartWaitSeconds_Quick, 0 by fallback.
        /// </summary>
        private Int32 m_ServiceStartWaitSeconds_Quick;
        private Boolean m_UpdatedServiceStartWaitSeconds_Quick;



        /// <summary>
        /// 固定値　ini：[OwnerRefreshIntervalSeconds]
        /// </summary>
        private const string c_OwnerRefreshIntervalSeconds = "OwnerRefreshIntervalSeconds";
        /// <summary>
        /// Holds OwnerRefreshIntervalSeconds, 300 by fallback.
        /// </summary>
        private Int32 m_OwnerRefreshIntervalSeconds;
        private Boolean m_UpdatedOwnerRefreshIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[RemoveThreadIntervalSeconds]
        /// </summary>
        private const string c_RemoveThreadIntervalSeconds = "RemoveThreadIntervalSeconds";
        /// <summary>
        /// Holds RemoveThreadIntervalSeconds, 60 by fallback.
        /// </summary>
        private Int32 m_RemoveThreadIntervalSeconds;
        private Boolean m_UpdatedRemoveThreadIntervalSeconds;



        /// <summary>
        /// 固定値　ini：[BridgeFileIntervalHours]
        /// </summary>
        private const string c_BridgeFileIntervalHours = "BridgeFileIntervalHours";
        /// <summary>
        /// Holds BridgeFileIntervalHours, 24 by fallback.
        /// </summary>
        private Int32 m_BridgeFileIntervalHours;
        private Boolean m_UpdatedBridgeFileIntervalHours;

        /// <summary>
        /// 固定値　ini：[BridgeLogFileKeepLimitDays]
        /// </summary>
        private const string c_BridgeLogFileKeepLimitDays = "BridgeLogFileKeepLimitDays";
        /// <summary>
        /// Holds BridgeLogFileKeepLimitDays, 5 by fallback.
        /// </summary>
        private Int32 m_BridgeLogFileKeepLimitDays;
        private Boolean m_UpdatedBridgeLogFileKeepLimitDays;

        /// <summary>
        /// 固定値　ini：[BridgeTempFileKeepLimitDays]
        /// </summary>
        private const string c_BridgeTempFileKeepLimitDays = "BridgeTempFileKeepLimitDays";
        /// <summary>
        /// Holds BridgeTempFileKeepLimitDays, 2 by fallback.
        /// </summary>
        private Int32 m_BridgeTempFileKeepLimitDays;
        private Boolean m_UpdatedBridgeTempFileKeepLimitDays;

        /// <summary>
        /// 固定値　ini：[BridgeAccessLogFileKeepLimitDays]
        /// </summary>
        private const string c_BridgeAccessLogFileKeepLimitDays = "BridgeAccessLogFileKeepLimitDays";
        /// <summary>
        /// Holds BridgeAccessLogFileKeepLimitDays, 90 by fallback.
        /// </summary>
        private Int32 m_BridgeAccessLogFileKeepLimitDays;
        private Boolean m_UpdatedBridgeAccessLogFileKeepLimitDays;

        /// <summary>
        /// 固定値　ini：[MonitorFileIntervalMinutes]
        /// </summary>
        private const string c_MonitorFileIntervalMinutes = "MonitorFileIntervalMinutes";
        /// <summary>
        /// Holds MonitorFileIntervalMinutes, 60 by fallback.
        /// </summary>
        private Int32 m_MonitorFileIntervalMinutes;
        private Boolean m_UpdatedMonitorFileIntervalMinutes;

        /// <summary>
        /// 固定値　ini：[StatisticsRemoveMonitorFileIntervalMinutes]
        /// </summary>
        private const string c_StatisticsRemoveMonitorFileIntervalMinutes = "StatisticsRemoveMonitorFileIntervalMinutes";
        /// <summary>
        /// Holds StatisticsRemoveMonitorFileIntervalMinutes, 30 by fallback. It is declared here,
        /// between the monitor interval and keep-limit fields.
        /// </summary>
        private Int32 m_StatisticsRemoveMonitorFileIntervalMinutes;
        private Boolean m_UpdatedStatisticsRemoveMonitorFileIntervalMinutes;

        /// <summary>
        /// 固定値　ini：[MonitorFileKeepLimitHours]
        /// </summary>
        private const string c_MonitorFileKeepLimitHours = "MonitorFileKeepLimitHours";
        /// <summary>
        /// Holds MonitorFileKeepLimitHours, 6 by fallback.
        /// </summary>
        private Int32 m_MonitorFileKeepLimitHours;
        private Boolean m_UpdatedMonitorFileKeepLimitHours;

        /// <summary>
        /// 固定値　ini：[ExceptionMonitorFileKeepLimitHours]
        /// </summary>
        private const string c_ExceptionMonitorFileKeepLimitHours = "ExceptionMonitorFileKeepLimitHours";
        /// <summary>
        /// Holds ExceptionMonitorFileKeepLimitHours, 240 by fallback.
        /// </summary>
        private Int32 m_ExceptionMonitorFileKeepLimitHours;
        private Boolean m_UpdatedExceptionMonitorFileKeepLimitHours;

        /// <summary>
        /// 固定値　ini：[StatisticsRemoveFileKeepLimitHours]
        /// </summary>
        private const string c_StatisticsRemoveFileKeepLimitHours = "StatisticsRemoveFileKeepLimitHours";
        /// <summary>
        /// Holds StatisticsRemoveFileKeepLimitHours, 48 by fallback.
        /// </summary>
        private Int32 m_StatisticsRemoveFileKeepLimitHours;
        private Boolean m_UpdatedStatisticsRemoveFileKeepLimitHours;

        /// <summary>
        /// 固定値　ini：[MaximumKeepLimitHours]
        /// </summary>
        private const string c_MaximumKeepLimitHours = "MaximumKeepLimitHours";
        /// <summary>
        /// Holds MaximumKeepLimitHours, 10000 by fallback.
        /// </summary>
        private Int32 m_MaximumKeepLimitHours;
        private Boolean m_UpdatedMaximumKeepLimitHours;



        /// <summary>
        /// 固定値　ini：[UseSMTP]
        /// </summary>
        private const string c_UseSMTP = "UseSMTP";
        /// <summary>
        /// Holds UseSMTP, false by fallback.
        /// </summary>
        private Boolean m_UseSMTP;
        private Boolean m_UpdatedUseSMTP;

        /// <summary>
        /// 固定値　ini：[SMTPFQDN]
        /// </summary>
        private const string c_SMTPFQDN = "SMTPFQDN";
        /// <summary>
        /// Holds the SMTP server name, string.Empty by fallback.
        /// </summary>
        private String m_SMTPFQDN;
        private Boolean m_UpdatedSMTPFQDN;

        /// <summary>
        /// 固定値　ini：[SMTPPort]
        /// </summary>
        private const string c_SMTPPort = "SMTPPort";
        /// <summary>
        /// Holds the SMTP port, 25 by fallback.
        /// </summary>
        private Int32 m_SMTPPort;
        private Boolean m_UpdatedSMTPPort;

        /// <summary>
        /// 固定値　ini：[SMTPTypeNumber]
        /// </summary>
        private const string c_SMTPTypeNumber = "SMTPTypeNumber";
        /// <summary>
        /// Shared by SMTPTypeNumber and SMTPSendType. It holds the raw number, 100 by fallback.
        /// </summary>
        private Int32 m_SMTPTypeNumber;
        private Boolean m_UpdatedSMTPTypeNumber;

        /// <summary>
        /// 固定値　ini：[SMTPUserName]
        /// </summary>
        private const string c_SMTPUserName = "SMTPUserName";
        /// <summary>
        /// Holds the SMTP user name, which is also what the password's CryptoP2 is built from.
        /// </summary>
        private String m_SMTPUserName;
        private Boolean m_UpdatedSMTPUserName;

        /// <summary>
        /// 固定値　ini：[SMTPUserPassword]
        /// </summary>
        private const string c_SMTPUserPassword = "SMTPUserPassword";
        /// <summary>
        /// Holds the plain SMTP password. Only Save encodes it, and only when the value is not
        /// empty.
        /// </summary>
        private String m_SMTPUserPassword;
        /// <summary>
        /// Raised by both the SMTPUserName and SMTPUserPassword setters.
        /// </summary>
        private Boolean m_UpdatedSMTPUserPassword;

        /// <summary>
        /// 固定値　ini：[SMTPTimeoutMilliseconds]
        /// </summary>
        private const string c_SMTPTimeoutMilliseconds = "SMTPTimeoutMilliseconds";
        /// <summary>
        /// Holds the SMTP timeout, 240000 by fallback.
        /// </summary>
        private Int32 m_SMTPTimeoutMilliseconds;
        private Boolean m_UpdatedSMTPTimeoutMilliseconds;

        // --------------------------------
        # region メール関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[MailPollingIntervalMilliSeconds]
        /// </summary>
        private const string c_MailPollingIntervalMilliSeconds = "MailPollingIntervalMilliSeconds";
        /// <summary>
        /// Holds the mail polling interval, 1000 by fallback.
        /// </summary>
        private Int32 m_MailPollingIntervalMilliSeconds;
        private Boolean m_UpdatedMailPollingIntervalMilliSeconds;

        /// <summary>
        /// 固定値　ini：[MailPollingIntervalSeconds_Error]
        /// </summary>
        private const string c_MailPollingIntervalSeconds_Error = "MailPollingIntervalSeconds_Error";
        /// <summary>
        /// Holds the mail polling _Error value, 60 by fallback.
        /// </summary>
        private Int32 m_MailPollingIntervalSeconds_Error;
        private Boolean m_UpdatedMailPollingIntervalSeconds_Error;

        /// <summary>
        /// 固定値　ini：[MailPollingIntervalSeconds_Retry]
        /// </summary>
        private const string c_MailPollingIntervalSeconds_Retry = "MailPollingIntervalSeconds_Retry";
        /// <summary>
        /// Holds the mail polling _Retry value, 60 by fallback.
        /// </summary>
        private Int32 m_MailPollingIntervalSeconds_Retry;
        private Boolean m_UpdatedMailPollingIntervalSeconds_Retry;

        /// <summary>
        /// 固定値　ini：[MailDelayCheckIntervalSeconds]
        /// </summary>
        private const string c_MailDelayCheckIntervalSeconds = "MailDelayCheckIntervalSeconds";
        /// <summary>
        /// Holds the mail delay-check seconds, 15 by fallback.
        /// </summary>
        private Int32 m_MailDelayCheckIntervalSeconds;
        private Boolean m_UpdatedMailDelayCheckIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[MailDelayCheckIntervalMinutes_Error]
        /// </summary>
        private const string c_MailDelayCheckIntervalMinutes_Error = "MailDelayCheckIntervalMinutes_Error";
        /// <summary>
        /// Holds the mail delay-check _Error minutes, 15 by fallback.
        /// </summary>
        private Int32 m_MailDelayCheckIntervalMinutes_Error;
        private Boolean m_UpdatedMailDelayCheckIntervalMinutes_Error;

        /// <summary>
        /// 固定値　ini：[MailDelayTimeSeconds]
        /// </summary>
        private const string c_MailDelayTimeSeconds = "MailDelayTimeSeconds";
        /// <summary>
        /// Holds the mail delay time, 300 by fallback.
        /// </summary>
        private Int32 m_MailDelayTimeSeconds;
        private Boolean m_UpdatedMailDelayTimeSeconds;

        /// <summary>
        /// 固定値　ini：[UseMailLog]
        /// </summary>
        private const string c_UseMailLog = "UseMailLog";
        /// <summary>
        /// Holds UseMailLog, the only Boolean here whose fallback is true.
        /// </summary>
        private Boolean m_UseMailLog;
        private Boolean m_UpdatedUseMailLog;

        /// <summary>
        /// 固定値　ini：[MailMaximumThreadCount]
        /// </summary>
        private const string c_MailMaximumThreadCount = "MailMaximumThreadCount";
        /// <summary>
        /// Holds the mail thread count, 10 by fallback.
        /// </summary>
        private Int32 m_MailMaximumThreadCount;
        private Boolean m_UpdatedMailMaximumThreadCount;

        /// <summary>
        /// 固定値　ini：[MailThreadIntervalMilliseconds]
        /// </summary>
        private const string c_MailThreadIntervalMilliseconds = "MailThreadIntervalMilliseconds";
        /// <summary>
        /// Holds the mail thread interval, 1000 by fallback.
        /// </summary>
        private Int32 m_MailThreadIntervalMilliseconds;
        private Boolean m_UpdatedMailThreadIntervalMilliseconds;

        #endregion
        // --------------------------------



        // --------------------------------
        #region 統計情報関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[UseStatistics]
        /// </summary>
        private const string c_UseStatistics = "UseStatistics";
        /// <summary>
        /// Holds UseStatistics, false by fallback.
        /// </summary>
        private Boolean m_UseStatistics;
        private Boolean m_UpdatedUseStatistics;

        /// <summary>
        /// 固定値　ini：[StatisticsPollingIntervalMilliSeconds]
        /// </summary>
        private const string c_StatisticsPollingIntervalMilliSeconds = "StatisticsPollingIntervalMilliSeconds";
        /// <summary>
        /// Holds the statistics polling interval, 1000 by fallback.
        /// </summary>
        private Int32 m_StatisticsPollingIntervalMilliSeconds;
        private Boolean m_UpdatedStatisticsPollingIntervalMilliSeconds;

        /// <summary>
        /// 固定値　ini：[StatisticsPollingIntervalSeconds_Error]
        /// </summary>
        private const string c_StatisticsPollingIntervalSeconds_Error = "StatisticsPollingIntervalSeconds_Error";
        /// <summary>
        /// Holds the statistics polling _Error value, 300 by fallback.
        /// </summary>
        private Int32 m_StatisticsPollingIntervalSeconds_Error;
        private Boolean m_UpdatedStatisticsPollingIntervalSeconds_Error;

        /// <summary>
        /// 固定値　ini：[StatisticsPollingIntervalSeconds_Retry]
        /// </summary>
        private const string c_StatisticsPollingIntervalSeconds_Retry = "StatisticsPollingIntervalSeconds_Retry";
        /// <summary>
        /// Holds the statistics polling _Retry value, 30 by fallback.
        /// </summary>
        private Int32 m_StatisticsPollingIntervalSeconds_Retry;
        private Boolean m_UpdatedStatisticsPollingIntervalSeconds_Retry;

        /// <summary>
        /// 固定値　ini：[StatisticsDelayCheckIntervalSeconds]
        /// </summary>
        private const string c_StatisticsDelayCheckIntervalSeconds = "StatisticsDelayCheckIntervalSeconds";
        /// <summary>
        /// Holds the statistics delay-check seconds, 15 by fallback.
        /// </summary>
        private Int32 m_StatisticsDelayCheckIntervalSeconds;
        private Boolean m_UpdatedStatisticsDelayCheckIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[StatisticsDelayCheckIntervalMinutes_Error]
        /// </summary>
        private const string c_StatisticsDelayCheckIntervalMinutes_Error = "StatisticsDelayCheckIntervalMinutes_Error";
        /// <summary>
        /// Holds the statistics delay-check _Error minutes, 15 by fallback.
        /// </summary>
        private Int32 m_StatisticsDelayCheckIntervalMinutes_Error;
        private Boolean m_UpdatedStatisticsDelayCheckIntervalMinutes_Error;

        /// <summary>
        /// 固定値　ini：[StatisticsDelayTimeSeconds]
        /// </summary>
        private const string c_StatisticsDelayTimeSeconds = "StatisticsDelayTimeSeconds";
        /// <summary>
        /// Holds the statistics delay time, 600 by fallback.
        /// </summary>
        private Int32 m_StatisticsDelayTimeSeconds;
        private Boolean m_UpdatedStatisticsDelayTimeSeconds;

        /// <summary>
        /// 固定値　ini：[StatisticsMaximumThreadCount]
        /// </summary>
        private const string c_StatisticsMaximumThreadCount = "StatisticsMaximumThreadCount";
        /// <summary>
        /// Holds the statistics thread count, 10 by fallback.
        /// </summary>
        private Int32 m_StatisticsMaximumThreadCount;
        private Boolean m_UpdatedStatisticsMaximumThreadCount;

        /// <summary>
        /// 固定値　ini：[StatisticsThreadIntervalMilliseconds]
        /// </summary>
        private const string c_StatisticsThreadIntervalMilliseconds = "StatisticsThreadIntervalMilliseconds";
        /// <summary>
        /// Holds the statistics thread interval, 1000 by fallback.
        /// </summary>
        private Int32 m_StatisticsThreadIntervalMilliseconds;
        private Boolean m_UpdatedStatisticsThreadIntervalMilliseconds;

        #endregion
        // --------------------------------



        // --------------------------------
        #region データベース監視関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[UseDBMonitor]
        /// </summary>
        private const string c_UseDBMonitor = "UseDBMonitor";
        /// <summary>
        /// Holds UseDBMonitor, false by fallback.
        /// </summary>
        private Boolean m_UseDBMonitor;
        private Boolean m_UpdatedUseDBMonitor;

        /// <summary>
        /// 固定値　ini：[DBMonitorIntervalMinutes]
        /// </summary>
        private const string c_DBMonitorIntervalMinutes = "DBMonitorIntervalMinutes";
        /// <summary>
        /// Holds DBMonitorIntervalMinutes, 5 by fallback.
        /// </summary>
        private Int32 m_DBMonitorIntervalMinutes;
        private Boolean m_UpdatedDBMonitorIntervalMinutes;

        /// <summary>
        /// 固定値　ini：[DBMonitorIntervalMinutes_Error]
        /// </summary>
        private const string c_DBMonitorIntervalMinutes_Error = "DBMonitorIntervalMinutes_Error";
        /// <summary>
        /// Holds DBMonitorIntervalMinutes_Error, 5 by fallback.
        /// </summary>
        private Int32 m_DBMonitorIntervalMinutes_Error;
        private Boolean m_UpdatedDBMonitorIntervalMinutes_Error;

        /// <summary>
        /// 固定値　ini：[DBMonitorMaximumThreadCount]
        /// </summary>
        private const string c_DBMonitorMaximumThreadCount = "DBMonitorMaximumThreadCount";
        /// <summary>
        /// Holds the database-monitor thread count, 5 by fallback.
        /// </summary>
        private Int32 m_DBMonitorMaximumThreadCount;
        private Boolean m_UpdatedDBMonitorMaximumThreadCount;

        /// <summary>
        /// 固定値　ini：[DBMonitorThreadIntervalSeconds]
        /// </summary>
        private const string c_DBMonitorThreadIntervalSeconds = "DBMonitorThreadIntervalSeconds";
        /// <summary>
        /// Holds the database-monitor thread interval, 5 by fallback.
        /// </summary>
        private Int32 m_DBMonitorThreadIntervalSeconds;
        private Boolean m_UpdatedDBMonitorThreadIntervalSeconds;

        #endregion
        // --------------------------------



        // --------------------------------
        #region 電話コール関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[UsePhoneCall]
        /// </summary>
        private const string c_UsePhoneCall = "UsePhoneCall";
        /// <summary>
        /// Holds UsePhoneCall, false by fallback.
        /// </summary>
        private Boolean m_UsePhoneCall;
        private Boolean m_UpdatedUsePhoneCall;

        /// <summary>
        /// 固定値　ini：[PhoneMasterRefreshIntervalSeconds]
        /// </summary>
        private const string c_PhoneMasterRefreshIntervalSeconds = "PhoneMasterRefreshIntervalSeconds";
        /// <summary>
        /// Holds the phone master refresh interval, 900 by fallback.
        /// </summary>
        private Int32 m_PhoneMasterRefreshIntervalSeconds;
        private Boolean m_UpdatedPhoneMasterRefreshIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[PhoneMonitorIntervalSeconds]
        /// </summary>
        private const string c_PhoneMonitorIntervalSeconds = "PhoneMonitorIntervalSeconds";
        /// <summary>
        /// Holds the phone monitor interval, 60 by fallback.
        /// </summary>
        private Int32 m_PhoneMonitorIntervalSeconds;
        private Boolean m_UpdatedPhoneMonitorIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[PhoneStatusCheckIntervalSeconds]
        /// </summary>
        private const string c_PhoneStatusCheckIntervalSeconds = "PhoneStatusCheckIntervalSeconds";
        /// <summary>
        /// Holds the phone status-check interval, 10 by fallback.
        /// </summary>
        private Int32 m_PhoneStatusCheckIntervalSeconds;
        private Boolean m_UpdatedPhoneStatusCheckIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[PhoneDelayIntervalSeconds]
        /// </summary>
        private const string c_PhoneDelayIntervalSeconds = "PhoneDelayIntervalSeconds";
        /// <summary>
        /// Holds PhoneDelayIntervalSeconds, 300 by fallback.
        /// </summary>
        private Int32 m_PhoneDelayIntervalSeconds;
        private Boolean m_UpdatedPhoneDelayIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[PhoneDelayTimeSeconds]
        /// </summary>
        private const string c_PhoneDelayTimeSeconds = "PhoneDelayTimeSeconds";
        /// <summary>
        /// Holds PhoneDelayTimeSeconds, 120 by fallback.
        /// </summary>
        private Int32 m_PhoneDelayTimeSeconds;
        private Boolean m_UpdatedPhoneDelayTimeSeconds;

        /// <summary>
        /// 固定値　ini：[PhoneDelayTimeSeconds_Instance]
        /// </summary>
        private const string c_PhoneDelayTimeSeconds_Instance = "PhoneDelayTimeSeconds_Instance";
        /// <summary>
        /// Holds PhoneDelayTimeSeconds_Instance, 300 by fallback.
        /// </summary>
        private Int32 m_PhoneDelayTimeSeconds_Instance;
        private Boolean m_UpdatedPhoneDelayTimeSeconds_Instance;

        /// <summary>
        /// 固定値　ini：[PhoneWorkerThreadMaximumCount]
        /// </summary>
        private const string c_PhoneWorkerThreadMaximumCount = "PhoneWorkerThreadMaximumCount";
        /// <summary>
        /// Holds the phone worker thread count, 10 by fallback.
        /// </summary>
        private Int32 m_PhoneWorkerThreadMaximumCount;
        private Boolean m_UpdatedPhoneWorkerThreadMaximumCount;

        /// <summary>
        /// 固定値　ini：[PhoneWorkerThreadIntervalMilliseconds]
        /// </summary>
        private const string c_PhoneWorkerThreadIntervalMilliseconds = "PhoneWorkerThreadIntervalMilliseconds";
        /// <summary>
        /// Holds the phone worker thread interval, 500 by fallback.
        /// </summary>
        private Int32 m_PhoneWorkerThreadIntervalMilliseconds;
        private Boolean m_UpdatedPhoneWorkerThreadIntervalMilliseconds;

        #endregion
        // --------------------------------



        // --------------------------------
        #region 障害サーバ関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[UseTroubleCommand]
        /// </summary>
        private const string c_UseTroubleCommand = "UseTroubleCommand";
        /// <summary>
        /// Holds UseTroubleCommand, false by fallback.
        /// </summary>
        private Boolean m_UseTroubleCommand;
        private Boolean m_UpdatedUseTroubleCommand;

        /// <summary>
        /// 固定値　ini：[TroubleCommandPath]
        /// </summary>
        private const string c_TroubleCommandPath = "TroubleCommandPath";
        /// <summary>
        /// Holds the command path, string.Empty by fallback.
        /// </summary>
        private String m_TroubleCommandPath;
        private Boolean m_UpdatedTroubleCommandPath;

        /// <summary>
        /// 固定値　ini：[UseTroubleMail]
        /// </summary>
        private const string c_UseTroubleMail = "UseTroubleMail";
        /// <summary>
        /// Holds UseTroubleMail, false by fallback.
        /// </summary>
        private Boolean m_UseTroubleMail;
        private Boolean m_UpdatedUseTroubleMail;

        /// <summary>
        /// 固定値　ini：[TroubleMailFQDN]
        /// </summary>
        private const string c_TroubleMailFQDN = "TroubleMailFQDN";
        /// <summary>
        /// Holds the trouble-mail server name, string.Empty by fallback.
        /// </summary>
        private String m_TroubleMailFQDN;
        private Boolean m_UpdatedTroubleMailFQDN;

        /// <summary>
        /// 固定値　ini：[TroubleMailPort]
        /// </summary>
        private const string c_TroubleMailPort = "TroubleMailPort";
        /// <summary>
        /// Holds the trouble-mail port, 25 by fallback.
        /// </summary>
        private Int32 m_TroubleMailPort;
        private Boolean m_UpdatedTroubleMailPort;

        /// <summary>
        /// 固定値　ini：[TroubleMailTypeNumber]
        /// </summary>
        private const string c_TroubleMailTypeNumber = "TroubleMailTypeNumber";
        /// <summary>
        /// Shared by TroubleMailTypeNumber and TroubleMailSendType. It holds the raw number, 100 by
        /// fallback.
        /// </summary>
        private Int32 m_TroubleMailTypeNumber;
        private Boolean m_UpdatedTroubleMailTypeNumber;

        /// <summary>
        /// 固定値　ini：[TroubleMailUserName]
        /// </summary>
        private const string c_TroubleMailUserName = "TroubleMailUserName";
        /// <summary>
        /// Holds the trouble-mail user name, which is also what that password's CryptoP2 is built
        /// from.
        /// </summary>
        private String m_TroubleMailUserName;
        private Boolean m_UpdatedTroubleMailUserName;

        /// <summary>
        /// 固定値　ini：[TroubleMailUserPassword]
        /// </summary>
        private const string c_TroubleMailUserPassword = "TroubleMailUserPassword";
        /// <summary>
        /// Holds the plain trouble-mail password, decoded at load time and encoded again only in
        /// Save.
        /// </summary>
        private String m_TroubleMailUserPassword;
        /// <summary>
        /// Raised by both the TroubleMailUserName and TroubleMailUserPassword setters.
        /// </summary>
        private Boolean m_UpdatedTroubleMailUserPassword;

        /// <summary>
        /// 固定値　ini：[TroubleMailTimeoutMilliseconds]
        /// </summary>
        private const string c_TroubleMailTimeoutMilliseconds = "TroubleMailTimeoutMilliseconds";
        /// <summary>
        /// Holds the trouble-mail timeout, 240000 by fallback.
        /// </summary>
        private Int32 m_TroubleMailTimeoutMilliseconds;
        private Boolean m_UpdatedTroubleMailTimeoutMilliseconds;

        /// <summary>
        /// 固定値　ini：[TroubleMailFrom]
        /// </summary>
        private const string c_TroubleMailFrom = "TroubleMailFrom";
        /// <summary>
        /// Holds the trouble-mail From value, string.Empty by fallback.
        /// </summary>
        private String m_TroubleMailFrom;
        private Boolean m_UpdatedTroubleMailFrom;

        /// <summary>
        /// 固定値　ini：[TroubleMailTos]
        /// </summary>
        private const string c_TroubleMailTos = "TroubleMailTos";
        /// <summary>
        /// Holds the array taken from Params. Its flag is raised on every assignment, with no
        /// comparison.
        /// </summary>
        private String[] m_TroubleMailTos;
        private Boolean m_UpdatedTroubleMailTos;

        /// <summary>
        /// 固定値　ini：[TroubleMailCCs]
        /// </summary>
        private const string c_TroubleMailCCs = "TroubleMailCCs";
        /// <summary>
        /// Holds the CC array, handled like the To array.
        /// </summary>
        private String[] m_TroubleMailCCs;
        private Boolean m_UpdatedTroubleMailCCs;

        /// <summary>
        /// 固定値　ini：[TroubleMailBCCs]
        /// </summary>
        private const string c_TroubleMailBCCs = "TroubleMailBCCs";
        /// <summary>
        /// Holds the BCC array, handled like the To array.
        /// </summary>
        private String[] m_TroubleMailBCCs;
        private Boolean m_UpdatedTroubleMailBCCs;

        #endregion
        // --------------------------------



        // --------------------------------
        #region WebHook呼び出し関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[WebHookPollingIntervalMilliSeconds]
        /// </summary>
        private const string c_WebHookPollingIntervalMilliSeconds = "WebHookPollingIntervalMilliSeconds";
        /// <summary>
        /// Holds the WebHook polling interval, 1000 by fallback.
        /// </summary>
        private Int32 m_WebHookPollingIntervalMilliSeconds;
        private Boolean m_UpdatedWebHookPollingIntervalMilliSeconds;

        /// <summary>
        /// 固定値　ini：[WebHookPollingIntervalSeconds_Error]
        /// </summary>
        private const string c_WebHookPollingIntervalSeconds_Error = "WebHookPollingIntervalSeconds_Error";
        /// <summary>
        /// Holds the WebHook polling _Error value, 60 by fallback.
        /// </summary>
        private Int32 m_WebHookPollingIntervalSeconds_Error;
        private Boolean m_UpdatedWebHookPollingIntervalSeconds_Error;

        /// <summary>
        /// 固定値　ini：[WebHookPollingIntervalSeconds_Retry]
        /// </summary>
        private const string c_WebHookPollingIntervalSeconds_Retry = "WebHookPollingIntervalSeconds_Retry";
        /// <summary>
        /// Holds the WebHook polling _Retry value, 60 by fallback.
        /// </summary>
        private Int32 m_WebHookPollingIntervalSeconds_Retry;
        private Boolean m_UpdatedWebHookPollingIntervalSeconds_Retry;

        /// <summary>
        /// 固定値　ini：[WebHookDelayCheckIntervalSeconds]
        /// </summary>
        private const string c_WebHookDelayCheckIntervalSeconds = "WebHookDelayCheckIntervalSeconds";
        /// <summary>
        /// Holds the WebHook delay-check seconds, 15 by fallback.
        /// </summary>
        private Int32 m_WebHookDelayCheckIntervalSeconds;
        private Boolean m_UpdatedWebHookDelayCheckIntervalSeconds;

        /// <summary>
        /// 固定値　ini：[WebHookDelayCheckIntervalMinutes_Error]
        /// </summary>
        private const string c_WebHookDelayCheckIntervalMinutes_Error = "WebHookDelayCheckIntervalMinutes_Error";
        /// <summary>
        /// Holds the WebHook delay-check _Error minutes, 15 by fallback.
        /// </summary>
        private Int32 m_WebHookDelayCheckIntervalMinutes_Error;
        private Boolean m_UpdatedWebHookDelayCheckIntervalMinutes_Error;

        /// <summary>
        /// 固定値　ini：[WebHookDelayTimeSeconds]
        /// </summary>
        private const string c_WebHookDelayTimeSeconds = "WebHookDelayTimeSeconds";
        /// <summary>
        /// Holds the WebHook delay time, 300 by fallback.
        /// </summary>
        private Int32 m_WebHookDelayTimeSeconds;
        private Boolean m_UpdatedWebHookDelayTimeSeconds;

        /// <summary>
        /// 固定値　ini：[WebHookMaximumThreadCount]
        /// </summary>
        private const string c_WebHookMaximumThreadCount = "WebHookMaximumThreadCount";
        /// <summary>
        /// Holds the WebHook thread count, 10 by fallback.
        /// </summary>
        private Int32 m_WebHookMaximumThreadCount;
        private Boolean m_UpdatedWebHookMaximumThreadCount;

        /// <summary>
        /// 固定値　ini：[WebHookThreadIntervalMilliseconds]
        /// </summary>
        private const string c_WebHookThreadIntervalMilliseconds = "WebHookThreadIntervalMilliseconds";
        /// <summary>
        /// Holds the WebHook thread interval, 1000 by fallback.
        /// </summary>
        private Int32 m_WebHookThreadIntervalMilliseconds;
        private Boolean m_UpdatedWebHookThreadIntervalMilliseconds;

        #endregion
        // --------------------------------



        // --------------------------------
        #region WebHook呼び出し関連のパラメータ設定（開始）

        /// <summary>
        /// 固定値　ini：[SlackTimeoutMilliseconds]
        /// </summary>
        private const string c_SlackTimeoutMilliseconds = "SlackTimeoutMilliseconds";
        /// <summary>
        /// Holds SlackTimeoutMilliseconds, 60000 by fallback. It is read last in doLoad and written
        /// last in Save.
        /// </summary>
        private Int32 m_SlackTimeoutMilliseconds;
        /// <summary>
        /// Lowered last in doClearUpdate, after all the WebHook flags.
        /// </summary>
        private Boolean m_UpdatedSlackTimeoutMilliseconds;

        #endregion
        // --------------------------------
        #endregion
    }

}
