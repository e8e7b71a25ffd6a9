/*
 * Describes the AWS regions the program knows. Each region is parsed from one comma-separated
 * entry holding a display name, a region code, an optional S3-standard flag and an optional S3
 * host. The entries come from INIAWSEnvironments.INIInstance.Endpoints. Two static lists are built
 * from them on first use, one with every region and one with only the S3-standard regions. Both
 * are sorted by region code and kept for the life of the process. Lookups by region code search
 * the full list without regard to case, and display names fall back to the code itself when
 * nothing matches.
 */
using System;
using System.Collections.Generic;

using lorrevia.com.Bridge.Common;

namespace lorrevia.com.AWS.Common
{
    public class AWSEndpoint
    {
        public string DisplayName { get; private set; }
        public string SystemName { get; private set; }
        /// <summary>
        /// Joins region code and display name with a slash, e.g. "us-west-2/US West (Oregon)".
        /// </summary>
        public string EditedAWSEndpoint
        {
            get { return SystemName + "/" + DisplayName; }
        }
        public static string SystemName_Tokyo
        {
            get { return "ap-northeast-1"; }
        }
        public static string SystemName_Singapore
        {
            get { return "ap-southeast-1"; }
        }
        public static AWSEndpoint[] AWSEndpoints
        {
            get
            {
                // Built once, and later calls return the same array, so a change to the endpoint
                // settings after first access is not seen.
                if (s_AWSEndpoints == null)
                {
                    List<AWSEndpoint> wAWSEndpoints = new List<AWSEndpoint>();
                    AWSEndpoint wEndpoint;
                    foreach (string wEndpointString in INIAWSEnvironments.INIInstance.Endpoints)
                    {
                        wEndpoint = new AWSEndpoint(wEndpointString);
                        wAWSEndpoints.Add(wEndpoint);
                    }
                    // Sorted by region code ignoring case, so "ap-northeast-1" comes before
                    // "us-east-1" whatever order the settings list them in.
                    wAWSEndpoints.Sort(Compare);
                    s_AWSEndpoints = wAWSEndpoints.ToArray();
                }
                return s_AWSEndpoints;
            }
        }
        public static AWSEndpoint[] AWSEndpoints_S3Standard
        {
            get
            {
                if (s_AWSEndpoints_S3Standard == null)
                {
                    List<AWSEndpoint> wAWSEndpoints = new List<AWSEndpoint>();
                    AWSEndpoint wEndpoint;
                    foreach (string wEndpointString in INIAWSEnvironments.INIInstance.Endpoints)
                    {
                        wEndpoint = new AWSEndpoint(wEndpointString);
                        // Only entries whose third field is missing or parses as True are kept
                        // here, so the default Osaka and China entries marked False are left out.
                        if (wEndpoint.S3Standard)
                        {
                            wAWSEndpoints.Add(wEndpoint);
                        }
                    }
                    wAWSEndpoints.Sort(Compare);
                    s_AWSEndpoints_S3Standard = wAWSEndpoints.ToArray();
                }
                return s_AWSEndpoints_S3Standard;
            }
        }
        private static AWSEndpoint[] s_AWSEndpoints;
        private static AWSEndpoint[] s_AWSEndpoints_S3Standard;
        /// <summary>
        /// Returns the first region whose code matches ignoring case, or null if none does;
        /// "US-WEST-2" finds "us-west-2".
        /// </summary>
        public static AWSEndpoint GetAWSEndpoint(string inRegionSystemName)
        {
            foreach (AWSEndpoint wAWSEndpoint in AWSEndpoints)
            {
                if (string.Compare(wAWSEndpoint.SystemName, inRegionSystemName, true) == 0)
                {
                    return wAWSEndpoint;
                }
            }
            return null;
        }
        public static string GetAWSRegionDisplayName(string inRegionSystemName)
        {
            AWSEndpoint wAWSEndpoint = GetAWSEndpoint(inRegionSystemName);
            if (wAWSEndpoint == null)
            {
                // An unknown code is shown as given instead of failing.
                return inRegionSystemName;
            }
            else
            {
                return wAWSEndpoint.DisplayName;
            }
        }
        public bool S3Standard { get; private set; }
        public string S3Endpoint { get; private set; }
        public AWSEndpoint(string inEndpointString)
        {
            CSVString = inEndpointString;
        }

        public string CSVString
        {
            // Always writes all four fields, with S3Standard as "True" or "False", which the
            // setter reads back through bool.Parse.
            get
            {
                CSV wEndpointInfoCSV = new CSV(4);
                wEndpointInfoCSV[0] = DisplayName;
                wEndpointInfoCSV[1] = SystemName;
                wEndpointInfoCSV[2] = S3Standard.ToString();
                wEndpointInfoCSV[3] = S3Endpoint;
                return wEndpointInfoCSV.Plain;
            }
            // With two fields, S3Standard is true. A third field must parse with bool.Parse or
            // this throws. With fewer than four fields the S3 host is built from the region code,
            // so "US West (Oregon),us-west-2" gives S3Standard true and host
            // "s3-us-west-2.amazonaws.com".
            private set
            {
                CSV wEndpointInfoCSV = new CSV(value, CSV.StringStyle.Plain);
                DisplayName = wEndpointInfoCSV[0];
                SystemName = wEndpointInfoCSV[1];
                if (wEndpointInfoCSV.Items.Length == 2)
                {
                    S3Standard = true;
                }
                else
                {
                    S3Standard = bool.Parse(wEndpointInfoCSV[2]);
                }
                if (wEndpointInfoCSV.Items.Length < 4)
                {
                    S3Endpoint = "s3-" + SystemName + ".amazonaws.com";
                }
                else
                {
                    S3Endpoint = wEndpointInfoCSV[3];
                }
            }
        }

        public static int Compare(AWSEndpoint inX, AWSEndpoint inY)
        {
            return string.Compare(inX.SystemName, inY.SystemName, true);
        }
    }
}
