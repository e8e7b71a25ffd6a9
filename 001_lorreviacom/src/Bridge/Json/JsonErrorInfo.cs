/*
 * Represents an API error response as a top-level code, value and description plus an array of
 * bad-request entries, with JSON conversion through JsonBase. In each constructor that receives
 * values, the top-level fields match an entry of Errors: a single entry when built from one code,
 * or the first entry when built from an array.
 */
using System.Runtime.Serialization;

namespace lorrevia.com.Bridge.Json
{
    //APIエラー情報
    public class JsonErrorInfo: JsonBase
    {
        //JSON文字列からオブジェクトを求める
        public static JsonErrorInfo GetObject(string inJsonString)
        {
            return Deserialize<JsonErrorInfo>(inJsonString);
        }


        //JSON文字列を求める
        public static string GetJsonString(JsonErrorInfo inJsonError)
        {
            return Serialize<JsonErrorInfo>(inJsonError);
        }


        //コンストラクタ
        public JsonErrorInfo()
        {
            ErrorCD = string.Empty;
            ErrorValue = string.Empty;
            ErrorDescription = string.Empty;
            // Empty array rather than null, so the Errors member is still written.
            Errors = new JsonBadRequestMember[0];

        }

        //コンストラクタ
        public JsonErrorInfo(string inErrorCD, string inErrorDescription)
        {
            ErrorCD = inErrorCD;
            ErrorDescription = inErrorDescription;
            Errors = new JsonBadRequestMember[1];
            // The single entry repeats the top-level code and description.
            Errors[0] = new JsonBadRequestMember(inErrorCD, inErrorDescription);
        }

        //コンストラクタ
        public JsonErrorInfo(string inErrorCD, string inErrorValue, string inErrorDescription)
        {
            ErrorCD = inErrorCD;
            ErrorValue = inErrorValue;
            ErrorDescription = inErrorDescription;
            Errors = new JsonBadRequestMember[1];
            Errors[0] = new JsonBadRequestMember(inErrorCD, inErrorValue, inErrorDescription);
        }

        //コンストラクタ
        public JsonErrorInfo(JsonBadRequestMember[] inErrors)
        {
            // The array is stored as given, and it must not be null because its Length is read
            // next.
            Errors = inErrors;
            if (Errors.Length == 0)
            {
                ErrorCD = string.Empty;
                ErrorValue = string.Empty;
                ErrorDescription = string.Empty;
            }
            else
            {
                // Only the first entry is copied to the top level, and the other entries stay
                // available in Errors.
                ErrorCD = Errors[0].ErrorCD;
                ErrorValue = Errors[0].ErrorValue;
                ErrorDescription = Errors[0].ErrorDescription;

            }
        }


        //オブジェクトからJsonの文字列を求める
        public override string GetJsonString()
        {
            return GetJsonString(this);
        }


        //エラーコード
        [DataMember()]
        public string ErrorCD { get; set; }

        //エラーの値
        [DataMember()]
        public string ErrorValue { get; set; }

        //エラーの説明
        [DataMember()]
        public string ErrorDescription { get; set; }

        //エラー
        [DataMember()]
        public JsonBadRequestMember[] Errors { get; set; }


    }

}
