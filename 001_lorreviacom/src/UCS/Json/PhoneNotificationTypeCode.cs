namespace lorrevia.com.UCS.Json
{
    /// <summary>
    /// How far a phone notification got; a later stage has a higher value.
    /// </summary>
    public enum PhoneNotificationTypeCode
    {
        None = 0,
        ConsideringToCall = 100,
        OnTheLine = 200,
        CalledFailed = 300,
        WaitCallBack = 400,
        Accept = 500
    }
}
