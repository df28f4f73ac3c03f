// Stand-in for the vendor's sign-in and licence service, which cannot be had here.
// 替代无法获得的登录/授权服务：只在本机回环地址上提供 ArchTool_Convert 的 InterfaceService 所用的协议。
//   POST {base}api/login    {"account","pwd"}                       → ResponseBase<LoginResponse>
//   POST {base}api/getinfo  {"appId","userId","token","enterpriseId"} → 一律拒绝（未授权），从不授权
// 账号列在 exe 旁的 accounts.txt 中，每行：手机号 密码 用户Id。
// 用法：mono SignInServer.exe [端口]（默认 8090，即 http://127.0.0.1:8090/）
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SignInServer
{
    public class Program
    {
        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8090";
            string prefix = "http://127.0.0.1:" + port + "/";
            Start(prefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt"));
            Console.WriteLine("SignInServer listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 启动服务（在后台线程应答），调用返回值的 Stop()/Close() 停止
        /// </summary>
        /// <param name="prefix">监听地址，如 http://127.0.0.1:8090/</param>
        /// <param name="accountsPath">账号文件路径</param>
        public static HttpListener Start(string prefix, string accountsPath)
        {
            // 手机号 → {密码, 用户Id}
            Dictionary<string, string[]> accounts = new Dictionary<string, string[]>();
            foreach (string line in File.ReadAllLines(accountsPath))
            {
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 3 && !parts[0].StartsWith("#"))
                {
                    accounts[parts[0]] = new[] { parts[1], parts[2] };
                }
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(() => Serve(listener, accounts)) { IsBackground = true };
            thread.Start();
            return listener;
        }

        /// <summary>
        /// 逐个应答请求，直到服务停止
        /// </summary>
        static void Serve(HttpListener listener, Dictionary<string, string[]> accounts)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // 已停止
                }
                int status = 200;
                object answer;
                try
                {
                    answer = Answer(context.Request, accounts, ref status);
                }
                catch (Exception ex)
                {
                    status = 400;
                    answer = new { Success = false, Message = "请求格式错误：" + ex.Message, Result = (object)null };
                }
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // 客户端已断开
                }
            }
        }

        /// <summary>
        /// 按路径给出应答内容
        /// </summary>
        static object Answer(HttpListenerRequest request, Dictionary<string, string[]> accounts, ref int status)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            if (request.HttpMethod != "POST" || (path != "/api/login" && path != "/api/getinfo"))
            {
                status = 404;
                return new { Success = false, Message = "未知接口", Result = (object)null };
            }
            JObject body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = JObject.Parse(reader.ReadToEnd());
            }
            if (path == "/api/getinfo")
            {
                // 授权查询一律拒绝
                return new { Success = false, Message = "未授权", Result = (string)null };
            }
            string account = (string)body["account"] ?? "";
            string pwd = (string)body["pwd"] ?? "";
            string[] entry;
            if (!accounts.TryGetValue(account, out entry) || entry[0] != pwd)
            {
                return new { Success = false, Message = "账号或密码错误", Result = (object)null };
            }
            var user = new { Id = entry[1], Phone = account, CurEnterpriseId = "" };
            return new { Success = true, Message = "登录成功", Result = new { UserInfo = user, Token = Guid.NewGuid().ToString("N") } };
        }
    }
}
