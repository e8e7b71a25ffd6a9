/*
 * Validates a database instance identifier and returns the trimmed text through the out parameter,
 * even when a check fails. Checks run in a fixed order and the first failure wins: null or blank,
 * pattern, trailing hyphen, double hyphen, then a 63-character limit.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    // ** AWS DBインスタンス IDコード
    public class Code_AWSDBInstanceIdentifier
    {

        //////***********************************
        ///// ***** 列挙型
        //////===================================

        /// <summary>
        /// チェック結果コード
        /// </summary>
        public enum CheckResultCode
        {
            /// <summary>
            /// OK(正常チェック）
            /// </summary>
            OK = 0,
            /// <summary>
            /// Empty(入力値空エラー）
            /// </summary>
            Empty = 100,

            /// <summary>
            /// Overflow(フィールド幅の指定によりエラー）
            /// </summary>
            Overflow = 200,

            /// <summary>
            /// FormatError(フォーマットエラー）
            /// </summary>
            FormatError = 300
        };


        //////***********************************
        ///// ***** サービスメソッド
        //////===================================
        /// <summary>
        /// AWS DBインスタンス IDコードのチェック
        /// </summary>
        /// <param name="inAWSDBInstanceIdentifier">チェック対象値</param>
        /// <param name="outAWSDBInstanceIdentifier">整形済み値</param>
        /// <returns>チェック結果コード</returns>
        public static CheckResultCode Check(string inAWSDBInstanceIdentifier, out string outAWSDBInstanceIdentifier)
        {
            //--- Null Check ---------------------
            if (inAWSDBInstanceIdentifier == null)
            {
                // Null yields Empty with an empty output rather than an exception.
                outAWSDBInstanceIdentifier = String.Empty;
                return CheckResultCode.Empty;
            }

            //--- 入力値コピー -------------------
            outAWSDBInstanceIdentifier = inAWSDBInstanceIdentifier.Trim(); //変更可能にしてある

            //--- ブランク Check -----------------
            if (outAWSDBInstanceIdentifier.Length == 0)
            {
                // Input made only of whitespace trims to empty and also reports Empty.
                return CheckResultCode.Empty;
            }

            //--- フォーマットチェック -----------
            if (!CheckMethod.RegularExpression(outAWSDBInstanceIdentifier, "^[a-z][0-9a-z-]*$", true))
            {
                // The pattern requires a leading letter followed by letters, digits or hyphens;
                // the third argument is passed to CheckMethod.RegularExpression as given.
                return CheckResultCode.FormatError;
            }

            //--- 末尾のハイフンは不可 -----------
            if (outAWSDBInstanceIdentifier.EndsWith("-"))
            {
                // For example, "db-" passes the pattern but fails here.
                return CheckResultCode.FormatError;
            }

            //--- 連続するハイフンは不可 ---------
            if (outAWSDBInstanceIdentifier.IndexOf("--") >= 0)
            {
                // For example, "db--a" passes both checks above but fails here.
                return CheckResultCode.FormatError;
            }

            //--- フィールド幅チェック -----------
            if (outAWSDBInstanceIdentifier.Length > 63)
            {
                // Length is checked last, so a 70-character value containing "--" gets
                // FormatError, not Overflow; 64 characters is the shortest Overflow.
                return CheckResultCode.Overflow;
            }

            // Reached only when every check passed; the out value is the trimmed input.
            return CheckResultCode.OK;
        }

        /// <summary>
        /// AWS DBインスタンス IDコードの説明
        /// </summary>
        public static string Description
        {
            // The text is read from the resource entry named here.
            get { return ResourceDescription.GetMessage("Description_AWSDBInstanceIdentifier"); }
        }

    }
}
