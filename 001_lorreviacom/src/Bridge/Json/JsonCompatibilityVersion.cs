/*
 * Holds a four-part version (major, minor, build and revision) that is serialized to JSON. It
 * derives display strings and a fixed-width numeric form that are excluded from the JSON.
 */
using System;
using System.Runtime.Serialization;

namespace lorrevia.com.Bridge.Json
{
    //互換バージョン
    public class JsonCompatibilityVersion : JsonBase
    {
        //JSON文字列からオブジェクトを求める
        public static JsonCompatibilityVersion GetObject(string inJsonString)
        {
            return Deserialize<JsonCompatibilityVersion>(inJsonString);
        }


        //JSON文字列を求める
        public static string GetJsonString(JsonCompatibilityVersion inJsonCenterVersion)
        {
            return Serialize<JsonCompatibilityVersion>(inJsonCenterVersion);
        }


        //コンストラクタ
        public JsonCompatibilityVersion()
        {
        }

        //オブジェクトからJsonの文字列を求める
        public override string GetJsonString()
        {
            return GetJsonString(this);
        }


        //主バージョン
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int Major { get; set; }

        //副バージョン
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int Minor { get; set; }

        //作成バージョン
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int Build { get; set; }

        //修正バージョン
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public int Revision { get; set; }


        //Jsonには保存されない
        //２桁固定・修正版までの整数文字列（11010023と8桁の文字列になる）
        [IgnoreDataMember()]
        public string VersionFixString { get { return Major.ToString("00") + Minor.ToString("00") + Build.ToString("00") + Revision.ToString("00"); } }

        //Jsonには保存されない
        //２桁固定・ビルドまでの整数文字列（110100と6桁の文字列になる）
        [IgnoreDataMember()]
        public string VersionFixShortString { get { return Major.ToString("00") + Minor.ToString("00") + Build.ToString("00"); } }

        //Jsonには保存されない
        //修正版までの整数（準備）
        [IgnoreDataMember()]
        public int VersionInt { get { return int.Parse(VersionFixString); } }

        //Jsonには保存されない
        //修正先までの文字列
        [IgnoreDataMember()]
        public string VersionString
        {
            get
            {
                if (Revision == 0) { return Major.ToString() + "." + Minor.ToString() + "." + Build.ToString(); }
                return Major.ToString() + "." + Minor.ToString() + "." + Build.ToString() + "." + Revision.ToString();
            }
        }

        //Jsonには保存されない
        //先頭に文字列が付いたバージョン
        [IgnoreDataMember()]
        public string VersionFullString { get { return "Version " + Major.ToString() + "." + Minor.ToString() + "." + Build.ToString() + "." + Revision.ToString(); } }

        //Jsonには保存されない
        //短い文字列が付いたバージョン
        [IgnoreDataMember()]
        public string VersionShortString { get { return "Ver." + VersionString; } }

    }

}
