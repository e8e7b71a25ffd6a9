/*
 * Carries an operation request as a monitor record: a function code and a list of string
 * arguments, serialized as two items after the base ones. The in-memory constructor passes no
 * owner, node or time. SetItem writes the function as its integer value and packs the arguments
 * into a nested plain BSTRX, which the reading constructor unpacks again.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using System.Data.SqlClient;

namespace lorrevia.com.UCS.Monitor
{
    public class MNTOperation
        : MNTBase
    {
        public enum FunctionCode
        {
            /// <summary>
            /// Stored as its number, so ChangeNotification is written as 100; changing the number
            /// breaks the reading of stored records.
            /// </summary>
            ChangeNotification = 100,
        }

        public MNTOperation.FunctionCode Function
        {
            get;
            private set;
        }

        public string[] Arguments
        {
            get;
            private set;
        }

        public MNTOperation(MNTOperation.FunctionCode inFunction, WatcherTypeCode inWatcherType, string[] inArguments)
            : base(MonitorRecTypeCode.Operation, inWatcherType, NewestVersionBaseItemCount + 2, null, null, null, null)
        {
            this.Function = inFunction;
            this.Arguments = inArguments;
        }

        public MNTOperation(BSTRX inBSTRX)
            : base(inBSTRX)
        {
            // int.Parse throws on non-numeric text, and the enum cast accepts any integer, whether
            // defined or not.
            this.Function = (MNTOperation.FunctionCode)int.Parse(inBSTRX[BaseItemCount]);

            BSTRX tempBSTRX = new BSTRX(inBSTRX[BaseItemCount + 1], BSTRX.StringStyle.Plain);
            this.Arguments = tempBSTRX.Items;
        }

        public override void SetItem()
        {
            this.BSTRX[BaseItemCount] = ((int)Function).ToString();

            BSTRX tempBSTRX = new BSTRX(this.Arguments);
            this.BSTRX[BaseItemCount + 1] = tempBSTRX.Plain;
        }

        public override AlterString[] GetAlterStrings()
        {
            throw new NotImplementedException();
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
    }
}
