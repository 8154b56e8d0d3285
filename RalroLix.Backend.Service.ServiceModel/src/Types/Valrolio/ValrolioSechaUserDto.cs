namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
    /// <summary>
    /// This has the same shape as ValrolioUserDto, and both share ValrolioSession.
    /// </summary>
    public class ValrolioPritatoUserDto
    {
        public string Uuid { get; set; }
        public ValrolioSession Session { get; set; }
    }

    public class ValrolioSession
    {
        public string Access_token { get; set; }
        /// <summary>
        /// Expires_in is an int and defaults to 0 when absent.
        /// </summary>
        public int Expires_in { get; set; }
        public string Token_type { get; set; }
        public string Refresh_token { get; set; }
    }
}
