/*
 * Wraps an operation record whose three arguments are notification switches: write message, use
 * mail and use phone, in that order. Built from the flags, it creates the MNTOperation lazily on
 * first read and keeps it. Built from a stored operation, it parses the flags back from the
 * arguments.
 */
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Data.SqlClient;

namespace lorrevia.com.UCS.Monitor
{
    /// <summary>
    /// 通知変更処理
    /// </summary>
    public class MNTOperation_ChangeNotification
    {
        /// <summary>
        /// オペレーション
        /// </summary>
        private MNTOperation m_MNTOperation;

        public MNTOperation MNTOperation
        {
            get
            {
                // Created once; changing the flags after the first read changes neither the cached
                // operation nor its arguments.
                if (m_MNTOperation == null)
                {
                    // Argumentsを作る
                    string[] tempArguments = new string[]
                    {
                        this.WriteMessage.ToString(),
                        this.UseMail.ToString(),
                        this.UsePhone.ToString()
                    };

                    // The argument order, write message then mail then phone, must match the
                    // indexes read back in the MNTOperation constructor below; each flag is stored
                    // as True or False.
                    this.m_MNTOperation = new MNTOperation(MNTOperation.FunctionCode.ChangeNotification, this.WatcherType, tempArguments);
                }

                return this.m_MNTOperation;
            }
        }

        public WatcherTypeCode WatcherType
        {
            get;
            set;
        }


        /// <summary>
        /// メッセージを書き込むかどうか
        /// </summary>
        public bool WriteMessage
        {
            get;
            set;
        }

        /// <summary>
        /// メールを使用するかどうか
        /// </summary>
        public bool UseMail
        {
            get;
            set;
        }

        /// <summary>
        /// 電話通報を使用するかどうか
        /// </summary>
        public bool UsePhone
        {
            get;
            set;
        }

        public MNTOperation_ChangeNotification(WatcherTypeCode inWatcherType, bool inWriteMessage, bool inUseMail, bool inUsePhone)
        {
            this.m_MNTOperation = null;
            this.WatcherType = inWatcherType;
            this.WriteMessage = inWriteMessage;
            this.UseMail = inUseMail;
            this.UsePhone = inUsePhone;
        }

        /// <summary>
        /// Casts the base record, so anything that is not an MNTOperation throws
        /// InvalidCastException.
        /// </summary>
        public MNTOperation_ChangeNotification(MNTBase inMNTBase)
            : this((MNTOperation)inMNTBase)
        {
        }

        public MNTOperation_ChangeNotification(MNTOperation inMNTOperation)
        {
            this.m_MNTOperation = inMNTOperation;

            this.WatcherType = this.m_MNTOperation.WatcherType;
            // Function is not checked here; the arguments are read by position, so there must be
            // at least three entries, each a bool text, or this throws.
            this.WriteMessage = bool.Parse(this.m_MNTOperation.Arguments[0]);
            this.UseMail = bool.Parse(this.m_MNTOperation.Arguments[1]);
            this.UsePhone = bool.Parse(this.m_MNTOperation.Arguments[2]);
        }
    }
}
