namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Bridge log settings from BRGLogSetting.ini in the system settings folder, read once.
    /// </summary>
    public class INIBRGLogSetting
    {
        public const string c_FileName = "BRGLogSetting.ini";

        private static INIBRGLogSetting s_INIBRGLogSetting;

        public static INIBRGLogSetting INIInstance
        {
            get
            {
                if (s_INIBRGLogSetting == null)
                {
                    s_INIBRGLogSetting = new INIBRGLogSetting();
                }
                return s_INIBRGLogSetting;
            }
        }

        /// <summary>The header form of bridge logs; plain unless set.</summary>
        public BridgeLogFormatCode BRGLogHeadFormat { get; private set; }
        /// <summary>The header form of event logs; plain unless set.</summary>
        public BridgeLogFormatCode EventLogHeadFormat { get; private set; }

        private INIBRGLogSetting()
        {
            INIFile _INIFile = new INIFile(INISystem.INIFileFolderPath, c_FileName, false);
            BRGLogHeadFormat = (BridgeLogFormatCode)_INIFile["BRGLogHeadFormat"].GetIntSingleValue(defaultValue: (int)BridgeLogFormatCode.Plain);
            EventLogHeadFormat = (BridgeLogFormatCode)_INIFile["EventLogHeadFormat"].GetIntSingleValue(defaultValue: (int)BridgeLogFormatCode.Plain);
        }
    }
}
