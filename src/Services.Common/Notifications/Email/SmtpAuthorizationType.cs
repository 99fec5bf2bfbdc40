namespace Services.Common.Notifications.Email
{
    /// <summary>
    /// Тип авторизации
    /// </summary>
    public enum SmtpAuthorizationType
    {
        /// <summary>
        /// Google
        /// </summary>
        Google = 0,

        /// <summary>
        /// Yandex
        /// </summary>
        Yandex = 1,

        /// <summary>
        /// Другое
        /// </summary>
        Other = 2,
    }
}
