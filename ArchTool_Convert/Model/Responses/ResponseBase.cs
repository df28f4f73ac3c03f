namespace ArchTool_Convert.Model.Responses
{
    /// <summary>
    /// 服务应答基类
    /// </summary>
    /// <typeparam name="T">应答数据类型</typeparam>
    public class ResponseBase<T>
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 提示信息（失败时为原因）
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 应答数据
        /// </summary>
        public T Result { get; set; }
    }
}
