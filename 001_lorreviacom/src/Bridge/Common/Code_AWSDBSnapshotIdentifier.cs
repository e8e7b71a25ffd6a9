/*
 * Validates a database snapshot identifier and returns the trimmed text through the out parameter,
 * even when a check fails. The rules match the instance identifier check (null or blank, pattern,
 * trailing hyphen, double hyphen), but the length limit is 255 characters.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    // ** スナップショット IDコード
    public class Code_AWSDBSnapshotIdentifier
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
        /// スナップショット IDコードのチェック
        /// </summary>
        /// <param name="inAWSDBSnapshotIdentifier">チェック対象値</param>
        /// <param name="outAWSDBSnapshotIdentifier">整形済み値</param>
        /// <returns>チェック結果コード</returns>
        public static CheckResultCode Check(string inAWSDBSnapshotIdentifier, out string outAWSDBSnapshotIdentifier)
        {
            //--- Null Check ---------------------
            if (inAWSDBSnapshotIdentifier == null)
            {
                // Null yields Empty with an empty output rather than an exception.
                outAWSDBSnapshotIdentifier = String.Empty;
                return CheckResultCode.Empty;
            }

            //--- 入力値コピー -------------------
            outAWSDBSnapshotIdentifier = inAWSDBSnapshotIdentifier.Trim(); //変更可能にしてある

            //--- ブランク Check -----------------
            if (outAWSDBSnapshotIdentifier.Length == 0)
            {
                // Input made only of whitespace trims to empty and also reports Empty.
                return CheckResultCode.Empty;
            }

            //--- フォーマットチェック -----------
            if (!CheckMethod.RegularExpression(outAWSDBSnapshotIdentifier, "^[a-z][0-9a-z-]*$", true))
            {
                // The pattern requires a leading letter followed by letters, digits or hyphens;
                // the third argument is passed to CheckMethod.RegularExpression as given.
                return CheckResultCode.FormatError;
            }

            //--- 末尾のハイフンは不可 -----------
            if (outAWSDBSnapshotIdentifier.EndsWith("-"))
            {
                // For example, "snap-" passes the pattern but fails here.
                return CheckResultCode.FormatError;
            }

            //--- 連続するハイフンは不可 ---------
            if (outAWSDBSnapshotIdentifier.IndexOf("--") >= 0)
            {
                // For example, "snap--1" passes both checks above but fails here.
                return CheckResultCode.FormatError;
            }

            //--- フィールド幅チェック -----------
            if (outAWSDBSnapshotIdentifier.Length > 255)
            {
                // Length is checked last, so an over-long value with a format fault reports
                // FormatError; 256 characters is the shortest Overflow.
                return CheckResultCode.Overflow;
            }

            // Reached only when every check passed; the out value is the trimmed input.
            return CheckResultCode.OK;
        }

        /// <summary>
        /// スナップショット IDコードの説明
        /// </summary>
        public static string Description
        {
            // The text is read from the resource entry named here.
            get { return ResourceDescription.GetMessage("Description_AWSDBSnapshotIdentifier"); }
        }

    }
}
