using ArchTool_Convert.Model.Responses;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ArchTool_Convert.Dal
{
    /// <summary>
    /// 登录/授权服务接口。
    /// Protocol: POST {serviceUrl}api/login and {serviceUrl}api/getinfo with a JSON body; the
    /// answer is a ResponseBase JSON object ({"Success":..,"Message":..,"Result":..}).
    /// </summary>
    class InterfaceService
    {
        /// <summary>
        /// 共用的HttpClient
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="account">账号（手机号）</param>
        /// <param name="pwd">密码</param>
        public Task<ResponseBase<LoginResponse>> Login(string account, string pwd)
        {
            return Post<LoginResponse>("api/login", new { account, pwd });
        }

        /// <summary>
        /// 查询授权到期时间，Result为日期字符串
        /// </summary>
        /// <param name="appId">应用Id</param>
        /// <param name="userId">用户Id</param>
        /// <param name="token">登录令牌</param>
        /// <param name="enterpriseId">企业Id，个人为空</param>
        public Task<ResponseBase<string>> GetInfo(string appId, string userId, string token, string enterpriseId)
        {
            return Post<string>("api/getinfo", new { appId, userId, token, enterpriseId });
        }

        /// <summary>
        /// 以JSON提交请求并解析应答；任何错误都返回失败的应答而不抛出异常
        /// </summary>
        private async Task<ResponseBase<T>> Post<T>(string path, object body)
        {
            try
            {
                // No ConfigureAwait(false): continuations stay on the caller's (UI) context.
                string baseUrl = Properties.Settings.Default.serviceUrl;
                if (!baseUrl.EndsWith("/"))
                {
                    baseUrl += "/";
                }
                StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                using (HttpResponseMessage response = await httpClient.PostAsync(baseUrl + path, content))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return Fail<T>("登录服务出错：HTTP " + (int)response.StatusCode);
                    }
                    string json = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<ResponseBase<T>>(json) ?? Fail<T>("登录服务应答为空");
                }
            }
            catch (Exception ex)
            {
                return Fail<T>("无法连接登录服务：" + ex.Message);
            }
        }

        /// <summary>
        /// 失败应答
        /// </summary>
        private static ResponseBase<T> Fail<T>(string message)
        {
            return new ResponseBase<T> { Success = false, Message = message };
        }
    }
}
