using ArchTool_Convert.Common;
using ArchTool_Convert.Dal;
using ArchTool_Convert.Model.Responses;
using System;
using System.Threading.Tasks;

namespace ArchTool_Convert.Bll
{
    /// <summary>
    /// Static helpers that log in through InterfaceService and then check whether the user's
    /// authorization is still valid; PerCheck reads the token that LoginCheck stores in App, so
    /// LoginCheck must succeed first.
    /// </summary>
    class LoginManager
    {
        public static async Task<bool> LoginCheck(string account, string pwd)
        {
            InterfaceService interfaceService = new InterfaceService();
            ResponseBase<LoginResponse> responseBase = await interfaceService.Login(account, pwd);
            // On failure the server message is shown in a message box and nothing in App is
            // changed.
            if (!responseBase.Success)
            {
                System.Windows.Forms.MessageBox.Show(responseBase.Message);
                return false;
            }

            // This relies on Result and its UserInfo being non-null whenever Success is true.
            App.g_UserInfo = responseBase.Result.UserInfo;
            App.g_curToken = responseBase.Result.Token;

            App.g_strIniPath = System.Windows.Forms.Application.StartupPath + "\\user\\" + responseBase.Result.UserInfo.Id + "\\Config.ini";
            IniUtility.InitIniFile(App.g_strIniPath);

            return true;
        }

        //检查授权
        public static async Task<bool> PerCheck(UserInfo userInfo)
        {
            InterfaceService interfaceService = new InterfaceService();
            string dblAuthTime = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(userInfo.CurEnterpriseId))// 如果企业Id为空则查询个人到期时间
                {
                    ResponseBase<string> responseBase = await interfaceService.GetInfo("224fb1cd460c4176bb822620af6fee49", userInfo.Id, App.g_curToken, "");
                    if (!responseBase.Success)
                    {
                        return false;
                    }
                    dblAuthTime = responseBase.Result;
                }
                else
                {
                    // This is the same query as the personal branch, but scoped to the current
                    // enterprise Id.
                    ResponseBase<string> responseBase = await interfaceService.GetInfo("224fb1cd460c4176bb822620af6fee49", userInfo.Id, App.g_curToken, userInfo.CurEnterpriseId);
                    if (!responseBase.Success)
                    {
                        return false;
                    }
                    dblAuthTime = responseBase.Result;
                }

                // An empty end time counts as not authorized.
                if (!string.IsNullOrEmpty(dblAuthTime))
                {
                    // The date is parsed with the current culture; a malformed string throws, and
                    // the catch returns false.
                    DateTime dtEnd = DateTime.Parse(dblAuthTime);
                    // Access holds only strictly before the end time, so an end of 10:00 with now
                    // at 09:59 gives true, while 10:00 exactly gives false.
                    if (DateTime.Compare(DateTime.Now, dtEnd) < 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

        }
    }
}
