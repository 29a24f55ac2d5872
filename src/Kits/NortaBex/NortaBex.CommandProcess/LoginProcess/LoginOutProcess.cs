using System.Collections.Concurrent;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web.Services.Description;
using CommonHelper.Extensions;
using XCLMergeFileForWinKitV2.WinFormKit;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataLayer.BLL;
using NortaBex.Framework;

namespace NortaBex.CommandProcess
{
    public static class LoginOutProcess
    {
        public static MethodResult<bool> Process()
        {
           return null;
        }
    }
}
