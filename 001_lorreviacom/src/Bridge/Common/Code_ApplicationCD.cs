/*
 * Validates an application code and returns it trimmed and uppercased through the out parameter.
 * Null or blank gives Empty; then the length from CheckMethod.AllowedStringLength is checked
 * before the pattern.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    // ** アプリケーションコード
    public class Code_ApplicationCD
    {
        /// <summary>
        /// An uppercase letter followed by up to 31 uppercase letters, digits or underscores, so at
        /// most 32 characters, the same as the Overflow limit.
        /// </summary>
        private const String c_Pattern_ApplicationCD = "^[A-Z]([0-9]|[A-Z]|_){0,31}$";                //パターン　アプリケーションコード　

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
        /// アプリケーションコードのチェック
        /// </summary>
        /// <param name="inApplicationCD">チェック対象値</param>
        /// <param name="outApplicationCD">整形済み値</param>
        /// <returns>チェック結果コード</returns>
        public static CheckResultCode Check(string inApplicationCD, out string outApplicationCD)
        {
            //--- Null Check ---------------------
            if (inApplicationCD == null)
            {
                // Null yields Empty with an empty output rather than an exception.
                outApplicationCD = String.Empty;
                return CheckResultCode.Empty;
            }

            //--- 入力値コピー -------------------
            outApplicationCD = inApplicationCD.Trim().ToUpper(); //変更可能にしてある

            //--- ブランク Check -----------------
            if (outApplicationCD.Length == 0)
            {
                // Input made only of whitespace trims to empty and also reports Empty.
                return CheckResultCode.Empty;
            }

            //--- フィールド幅チェック -----------
            if (CheckMethod.AllowedStringLength(outApplicationCD) > 32)
            {
                // The length comes from CheckMethod.AllowedStringLength and is checked before the
                // format, so an over-long value reports Overflow even if its characters are also
                // invalid.
                return CheckResultCode.Overflow;
            }

            //--- フォーマットチェック -----------
            if (!CheckMethod.RegularExpression(outApplicationCD, c_Pattern_ApplicationCD, true))
            {
                // Example: "  my_app1 " becomes "MY_APP1" and passes, while "1APP" fails because
                // it does not start with a letter.
                return CheckResultCode.FormatError;
            }

            // Reached only when both checks passed; the out value is the uppercased text.
            return CheckResultCode.OK;
        }

        /// <summary>
        /// アプリケーションコードの説明
        /// </summary>
        public static string Description
        {
            // The text is read from the resource entry named here.
            get { return ResourceDescription.GetMessage("Description_ApplicationCD"); }
        }

    }
}
