namespace ArchTool_Convert.Model.Responses
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 当前企业Id，为空表示个人用户
        /// </summary>
        public string CurEnterpriseId { get; set; }
    }
}
