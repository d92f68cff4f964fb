namespace CyveNix.Core.Models.IxrirenExpertLogin
{
    /// <summary>
    /// Answer of the login service: the crypted id sent with every back-office call, the access
    /// token of the bearer header and the name of the signed-in user.
    /// </summary>
    public class IxrirenExpertLogin
    {
        public string CryptedIxrirenId { get; set; }
        public string AccessToken { get; set; }
        public string UserName { get; set; }
    }
}
