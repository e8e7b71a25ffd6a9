/*
 * Validates an EC2 instance ID and returns it trimmed and lowercased through the out parameter.
 * After the blank check, anything over 19 characters is Overflow before any pattern runs. The
 * value is then accepted if it matches either the 17-digit form or the 8-digit form.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    // ** EC2インスタンスIDコード
    public class Code_AWSEC2InstanceID
    {
        /// <summary>
        /// The 8-digit form: "i-" plus exactly eight lowercase hex digits, 10 characters in all.
        /// </summary>
        private const String c_Pattern_EC2InstanceID_Old = @"^i-[0-9a-f]{8,8}$";                //パターン　EC2インスタンスID 旧形式 (http://docs.aws.amazon.com/ja_jp/AmazonEC2/latest/UserGuide/resource-ids.html)
        /// <summary>
        /// The 17-digit form is 19 characters in all, which is the cap used by the Overflow check.
        /// </summary>
        private const String c_Pattern_EC2InstanceID = @"^i-[0-9a-f]{17,17}$";                  //パターン　EC2インスタンスID 新形式 (http://docs.aws.amazon.com/ja_jp/AmazonEC2/latest/UserGuide/resource-ids.html)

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
        /// EC2インスタンスIDコードのチェック
        /// </summary>
        /// <param name="inAWSEC2InstanceID">チェック対象値</param>
        /// <param name="outAWSEC2InstanceID">整形済み値</param>
        /// <returns>チェック結果コード</returns>
        public static CheckResultCode Check(string inAWSEC2InstanceID, out string outAWSEC2InstanceID)
        {
            //--- Null Check ---------------------
            if (inAWSEC2InstanceID == null)
            {
                // Null yields Empty with an empty output rather than an exception.
                outAWSEC2InstanceID = String.Empty;
                return CheckResultCode.Empty;
            }

            //--- 入力値コピー -------------------
            outAWSEC2InstanceID = inAWSEC2InstanceID.Trim().ToLower(); //変更可能にしてある

            //--- ブランク Check -----------------
            if (outAWSEC2InstanceID.Length == 0)
            {
                // Input made only of whitespace trims to empty and also reports Empty.
                return CheckResultCode.Empty;
            }

            //--- フィールド幅チェック -----------
            if (outAWSEC2InstanceID.Length > 19)
            {
                // A 20-character value is Overflow without its format being checked.
                return CheckResultCode.Overflow;
            }

            // The 17-digit form is tried first, and the 8-digit form only if that fails. Example:
            // "I-0123ABCD" becomes "i-0123abcd", fails the 17-digit pattern and matches the
            // 8-digit one, so the result is OK.
            if (!CheckMethod.RegularExpression(outAWSEC2InstanceID, c_Pattern_EC2InstanceID, false))
            {
                if (!CheckMethod.RegularExpression(outAWSEC2InstanceID, c_Pattern_EC2InstanceID_Old, false))
                {
                    return CheckResultCode.FormatError;
                }
            }
            // Reached when either pattern matched; the out value keeps the lowercased text.
            return CheckResultCode.OK;
        }

        /// <summary>
        /// EC2インスタンスIDコードの説明
        /// </summary>
        public static string Description
        {
            // The text is read from the resource entry named here.
            get { return ResourceDescription.GetMessage("Description_AWSEC2InstanceID"); }
        }

    }
}
