/*
 * Base for the JSON types, with generic serialize and deserialize helpers over
 * DataContractJsonSerializer and a MemoryStream. It also converts between UTCDateTime and JSON
 * time numbers, counted in milliseconds from 1970-01-01. The epoch and the largest allowed number
 * are computed lazily and cached in static fields. Null handling differs by overload: one
 * deserializing overload maps a missing number to UTCDateTime.InitialDateTime and another to null.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Json
{
    //JSONのベースクラス
    [DataContract()]
    public abstract class JsonBase
    {
        //自分自身のJsonの文字列を求める
        public abstract string GetJsonString();

        #region basic

        //文字列に変換
        public static string Serialize<T>(T inT)
        {
            // Each call builds a serializer for the static type T, so a derived object passed as
            // its base type is written with the base contract.
            DataContractJsonSerializer jss = new DataContractJsonSerializer(typeof(T));
            using (System.IO.MemoryStream mStream = new System.IO.MemoryStream())
            {
                jss.WriteObject(mStream, inT);
                // The stream must be rewound after writing, otherwise ReadToEnd starts at the end
                // and returns an empty string.
                mStream.Position = 0;
                return new System.IO.StreamReader(mStream).ReadToEnd();
            }
        }

        //文字列に変換
        public static string Serialize<T>(T inT, bool inUseSimpleDictionaryFormat)
        {
            // UseSimpleDictionaryFormat writes dictionaries as plain JSON objects instead of
            // key/value arrays.
            var settings = new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = inUseSimpleDictionaryFormat };
            DataContractJsonSerializer jss = new DataContractJsonSerializer(typeof(T), settings);
            using (System.IO.MemoryStream mStream = new System.IO.MemoryStream())
            {
                jss.WriteObject(mStream, inT);
                mStream.Position = 0;
                return new System.IO.StreamReader(mStream).ReadToEnd();
            }
        }


        //文字列から変換
        public static T Deserialize<T>(string inJsonString)
        {
            // The text is encoded as UTF-8 bytes to match what the serializer reads.
            using (MemoryStream mStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(inJsonString)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(mStream);
            }
        }

        //文字列から変換
        public static T Deserialize<T>(string inJsonString, bool inUseSimpleDictionaryFormat)
        {
            var settings = new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = inUseSimpleDictionaryFormat };
            DataContractJsonSerializer jss = new DataContractJsonSerializer(typeof(T), settings);
            using (MemoryStream mStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(inJsonString)))
            {
                return (T)jss.ReadObject(mStream);
            }
        }

        #endregion

        #region Json

        //Jsonの起算時間
        public static UTCDateTime PointTime
        {
            get
            {
                // The epoch is created once and shared by every conversion below.
                if (s_PointTime == null) { s_PointTime = new UTCDateTime(1970, 1, 1, 0, 0, 0, 0, false); }
                return s_PointTime;
            }
        }
        private static UTCDateTime s_PointTime = null;


        //Jsonで使用できる最大値
        public static long MaxTimeNumber
        {
            get
            {
                // Computed once from UTCDateTime.MaxDateTime and reused for range checks.
                if (!s_MaxTimeNumber.HasValue) { s_MaxTimeNumber = GetTimeNumber(UTCDateTime.MaxDateTime); }
                return s_MaxTimeNumber.Value;
            }
        }
        private static long? s_MaxTimeNumber = null;


        //Jsonで使用可能な値か？
        public static bool CheckTimeNumber(long inTimeNumber)
        {
            // For example -1 is rejected as before the epoch, while 0 is accepted.
            if (inTimeNumber < 0) { return false; }               //起算時刻前は駄目
            if (inTimeNumber > MaxTimeNumber) { return false; }   //最大値を超える場合は駄目
            return true;
        }

        //Jsonで使用可能な値か？
        public static bool CheckTimeNumber(long? inTimeNumber)
        {
            // A missing value is treated as valid.
            if (!inTimeNumber.HasValue) { return true; }
            return CheckTimeNumber(inTimeNumber.Value);
        }


        //UTCTimeからJson内の時刻表記を求める
        public static long GetTimeNumber(UTCDateTime inTime)
        {
            // Fractional milliseconds are truncated by the cast; 1970-01-01 00:00:01.5 gives 1500.
            return (long)(inTime.DateTime - PointTime.DateTime).TotalMilliseconds;
        }

        //UTCTimeからJson内の時刻表記を求める
        public static long? GetTimeNumber_Null(UTCDateTime inTime)
        {
            // Null in gives null out instead of a number.
            if (inTime == null) { return null; }
            return (long)(inTime.DateTime - PointTime.DateTime).TotalMilliseconds;
        }


        //Json内の時刻記号からUTCTimeを求める
        public static UTCDateTime GetUTCDateTime(long inTimeNumber)
        {
            return new UTCDateTime(PointTime.DateTime.AddMilliseconds(inTimeNumber));
        }

        //Json内の時刻記号からUTCTimeを求める
        public static UTCDateTime GetUTCDateTime(long? inTimeNumber)
        {
            // A missing value becomes UTCDateTime.InitialDateTime here, whereas
            // GetUTCDateTime_Null returns null.
            if (!inTimeNumber.HasValue) { return UTCDateTime.InitialDateTime; }
            return new UTCDateTime(PointTime.DateTime.AddMilliseconds(inTimeNumber.Value));
        }


        //Json内の時刻記号からUTCTimeを求める
        public static UTCDateTime GetUTCDateTime_Null(long? inTimeNumber)
        {
            if (!inTimeNumber.HasValue) { return null; }
            return new UTCDateTime(PointTime.DateTime.AddMilliseconds(inTimeNumber.Value));
        }


        #endregion
    }
}
