/*
 * Loads AWS-related settings from AWSEnvironments.ini, found in the folder given by
 * AWSEnvironments.BRGEnvironments, and exposes them as read-only properties of one shared
 * instance. Each setting is read under the key held in its matching constant, and a fallback value
 * is passed to the INI accessor. The region list comes from the Endpoints key, or from a built-in
 * list when that key yields no entries. AWSEndpoint builds both of its region lists from
 * Endpoints, so this file is read before any region lookup.
 */
using System.Collections.Generic;

namespace lorrevia.com.AWS.Common
{
    public class INIAWSEnvironments
    {
        private static INIAWSEnvironments s_INIAWSEnvironments;
        /// <summary>
        /// The constructor is private, so this is the only way to get an instance; the file is read
        /// on first access and not reloaded afterwards.
        /// </summary>
        public static INIAWSEnvironments INIInstance
        {
            get
            {
                if (s_INIAWSEnvironments == null)
                {
                    s_INIAWSEnvironments = new INIAWSEnvironments();
                }
                return s_INIAWSEnvironments;
            }
        }
        /// <summary>
        /// These constants are the exact key names looked up in the INI file, and some differ in
        /// case from their properties, e.g. HTTP in the key against Http in the property name.
        /// </summary>
        const string c_EC2_HTTPTimeoutMilliseconds = "EC2_HTTPTimeoutMilliseconds";
        public int EC2_HttpTimeoutMilliseconds { get; private set; }
        const string c_S3_HTTPTimeoutMilliseconds = "S3_HTTPTimeoutMilliseconds";
        public int S3_HttpTimeoutMilliseconds { get; private set; }
        const string c_RDS_HTTPTimeoutMilliseconds = "RDS_HTTPTimeoutMilliseconds";
        public int RDS_HttpTimeoutMilliseconds { get; private set; }
        const string c_EC2InstanceMetaData_FQDN = "EC2InstanceMetaData_FQDN";
        public string EC2InstanceMetaData_FQDN { get; private set; }
        const string c_EC2InstanceMetaData_Port = "EC2InstanceMetaData_Port";
        public int EC2InstanceMetaData_Port { get; private set; }
        const string c_EC2InstanceMetaData_SecurityCredentials_URI = "EC2InstanceMetaData_SecurityCredentials_URI";
        public string EC2InstanceMetaData_SecurityCredentials_URI { get; private set; }
        const string c_EC2InstanceMetaData_SecurityCredentials_CycleSeconds = "EC2InstanceMetaData_SecurityCredentials_CycleSeconds";
        public int EC2InstanceMetaData_SecurityCredentials_CycleSeconds { get; private set; }
        const string c_EC2InstanceMetaData_HTTPTimeoutMilliseconds = "EC2InstanceMetaData_HTTPTimeoutMilliseconds";
        public int EC2InstanceMetaData_HTTPTimeoutMilliseconds { get; private set; }
        const string c_Endpoints = "Endpoints";
        public string[] Endpoints { get; private set; }
        private INIAWSEnvironments()
        {
            lorrevia.com.Bridge.Common.INIFile wIniFile = new lorrevia.com.Bridge.Common.INIFile(AWSEnvironments.BRGEnvironments.INIFileFolderPath, "AWSEnvironments.ini", false, false);
            EC2_HttpTimeoutMilliseconds = wIniFile[c_EC2_HTTPTimeoutMilliseconds].GetIntSingleValue(90000);
            S3_HttpTimeoutMilliseconds = wIniFile[c_S3_HTTPTimeoutMilliseconds].GetIntSingleValue(90000);
            // RDS falls back to 120000 milliseconds, longer than the 90000 used for EC2, S3 and
            // the instance metadata requests.
            RDS_HttpTimeoutMilliseconds = wIniFile[c_RDS_HTTPTimeoutMilliseconds].GetIntSingleValue(120000);
            EC2InstanceMetaData_FQDN = wIniFile[c_EC2InstanceMetaData_FQDN].GetStringSingleValue("169.254.169.254");
            EC2InstanceMetaData_Port = wIniFile[c_EC2InstanceMetaData_Port].GetIntSingleValue(80);
            EC2InstanceMetaData_SecurityCredentials_URI = wIniFile[c_EC2InstanceMetaData_SecurityCredentials_URI].GetStringSingleValue("/latest/meta-data/iam/security-credentials/");
            EC2InstanceMetaData_SecurityCredentials_CycleSeconds = wIniFile[c_EC2InstanceMetaData_SecurityCredentials_CycleSeconds].GetIntSingleValue(150);
            EC2InstanceMetaData_HTTPTimeoutMilliseconds = wIniFile[c_EC2InstanceMetaData_HTTPTimeoutMilliseconds].GetIntSingleValue(90000);
            // Each parameter under the Endpoints key becomes one region entry in the form
            // AWSEndpoint parses: display name, region code, then an optional S3-standard flag and
            // an optional S3 host.
            Endpoints = wIniFile[c_Endpoints].Params;
            // When the key yields no entries the built-in list is used; configured entries and
            // built-in ones are never merged.
            if(Endpoints.Length == 0)
            {
                Endpoints = doGetDefaultEndpoints();
            }
        }
        /// <summary>
        /// Two-field entries count as S3-standard with host "s3-" plus the region code plus
        /// ".amazonaws.com". N. Virginia stays S3-standard but names its own host. Osaka is marked
        /// False, and the two China regions are marked False with their own .com.cn hosts. Order
        /// here does not matter because AWSEndpoint sorts by region code.
        /// </summary>
        private string[] doGetDefaultEndpoints()
        {
            List<string> wEndpoints = new List<string>();
            wEndpoints.Add("US East (Ohio),us-east-2");
            wEndpoints.Add("US East (N. Virginia),us-east-1,True,s3-external-1.amazonaws.com");
            wEndpoints.Add("US West (N. California),us-west-1");
            wEndpoints.Add("US West (Oregon),us-west-2");
            wEndpoints.Add("Canada (Central),ca-central-1");
            wEndpoints.Add("Asia Pacific (Mumbai),ap-south-1");
            wEndpoints.Add("Asia Pacific (Osaka),ap-northeast-3,False");
            wEndpoints.Add("Asia Pacific (Seoul),ap-northeast-2");
            wEndpoints.Add("Asia Pacific (Singapore),ap-southeast-1");
            wEndpoints.Add("Asia Pacific (Sydney),ap-southeast-2");
            wEndpoints.Add("Asia Pacific (Tokyo),ap-northeast-1");
            wEndpoints.Add("China (Beijing),cn-north-1,False,s3.cn-north-1.amazonaws.com.cn");
            wEndpoints.Add("China (Ningxia),cn-northwest-1,False,s3.cn-northwest-1.amazonaws.com.cn");
            wEndpoints.Add("EU (Frankfurt),eu-central-1");
            wEndpoints.Add("EU (Ireland),eu-west-1");
            wEndpoints.Add("EU (London),eu-west-2");
            wEndpoints.Add("EU (Paris),eu-west-3");
            wEndpoints.Add("South America (Sao Paulo),sa-east-1");
            return wEndpoints.ToArray();
        }
    }
}
