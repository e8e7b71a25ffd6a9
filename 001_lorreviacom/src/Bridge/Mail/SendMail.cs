namespace lorrevia.com.Bridge.Mail
{
    public class SendMail
    {
        /// <summary>
        /// How mail is handed to the server; the settings store the number.
        /// </summary>
        public enum SendTypeCode
        {
            SMTP = 100
        }
    }
}
