/*
 * Models one entry of a bad-request error list, with code, value and description, and converts it
 * to and from JSON through the JsonBase serializer helpers. Constructors default unset fields to
 * empty strings, and Compare orders entries by error code ignoring case.
 */
using System.Runtime.Serialization;

namespace lorrevia.com.Bridge.Json
{
    //BAD REQUESTのエラーメンバー
    public class JsonBadRequestMember : JsonBase
    {
        //JSON文字列からオブジェクトを求める
        public static JsonBadRequestMember GetObject(string inJsonString)
        {
            // Throws if the text is not valid JSON for this type.
            return Deserialize<JsonBadRequestMember>(inJsonString);
        }


        //JSON文字列を求める
        public static string GetJsonString(JsonBadRequestMember inJsonError)
        {
            return Serialize<JsonBadRequestMember>(inJsonError);
        }


        //比較（エラーコード）
        public static int Compare(JsonBadRequestMember inX, JsonBadRequestMember inY)
        {
            // Case-insensitive order by ErrorCD only, and its signature fits Comparison for
            // List.Sort.
            return string.Compare(inX.ErrorCD, inY.ErrorCD, true);
        }


        //コンストラクタ
        public JsonBadRequestMember()
        {
            // Empty strings rather than null, so a default entry serializes with empty values.
            ErrorCD = string.Empty;
            ErrorValue = string.Empty;
            ErrorDescription = string.Empty;

        }

        //コンストラクタ
        public JsonBadRequestMember(string inErrorCD, string inErrorDescription)
        {
            ErrorCD = inErrorCD;
            ErrorValue = string.Empty;
            ErrorDescription = inErrorDescription;
        }

        //コンストラクタ
        public JsonBadRequestMember(string inErrorCD, string inErrorValue, string inErrorDescription)
        {
            ErrorCD = inErrorCD;
            ErrorValue = inErrorValue;
            ErrorDescription = inErrorDescription;
        }


        //オブジェクトからJsonの文字列を求める
        public override string GetJsonString()
        {
            // Routes through the static helper so both paths produce the same JSON.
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
    }
}
