namespace ArchTool_Convert.Model.Responses
{
    /// <summary>
    /// 登录应答
    /// </summary>
    public class LoginResponse
    {
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// 登录令牌
        /// </summary>
        public string Token { get; set; }
    }
}
