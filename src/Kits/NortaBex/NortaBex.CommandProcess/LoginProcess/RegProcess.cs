using System.Collections.Concurrent;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web.Services.Description;
using CommonHelper.Extensions;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataLayer.BLL;
using NortaBex.CommonHelper.BaseHelper;
using XCLCMS.Data.CommonHelper.Networking;
using XCLCMS.Data.WebAPIEntity;
using NortaBex.DataCommon.Model.AccessWebAPI;
using NortaBex.Framework;
using System.ServiceModel;
using NortaBex.WinFormKit;
using NortaBex.WinFormKit.BaseForm;
using NortaBex.Framework.Model;
using XCLWinKitForCMS.BaseForm;
using XCLCMS.SvrConfig;
using XCLCMS.Classes;
using NortaBex.UpdateProcess;
using NortaBex.FileOperate.Convert;

namespace NortaBex.CommandProcess
{
    public static class RegProcess
    {
        public static MethodResult<LoginResponseModel> Process(string data)
        {
            return null;
        }
    }
}
