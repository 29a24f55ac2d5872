using System.Collections.Generic;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Custom;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon.Model;
using XCLCMS.Data.Model.Database;
using XCLCMS.Data.Model.Customized.Net;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 从SN获取CMS系统配置过程
    /// </summary>
    public class GetCMSConfigProcess
    {
        #region Process

        /// <summary>
        /// 执行
        /// </summary>
        /// <returns></returns>
        public static MethodResult<GetCMSConfigResponseModel> Process()
        {
            var returnBox = new MethodResult<GetCMSConfigResponseModel>();
            var ret = new GetCMSConfigResponseModel() { };

            XCLNetTools.Entity.MethodResult<CMSConfigEntity> sysConfigModelBox = XCLNetTools.Entity.MethodResult<CMSConfigEntity>.Create();
            XCLNetTools.Entity.MethodResult<AppVersionEntity> appVersionBox = XCLNetTools.Entity.MethodResult<AppVersionEntity>.Create();
            XCLNetTools.Entity.MethodResult<List<AppHelpEntity>> appHelpListBox = XCLNetTools.Entity.MethodResult<List<AppHelpEntity>>.Create();

            var runComplexRet = XCLCMSClientApiHepler.GetCMSConfigData();
            if (runComplexRet.Status == true)
            {
                sysConfigModelBox = runComplexRet.ReData.sysConfigModelBox;
                appVersionBox = runComplexRet.ReData.appVersionBox;
                appHelpListBox = runComplexRet.ReData.appHelpListBox;
            }

            if (sysConfigModelBox != null && sysConfigModelBox.Status == true)
            {
                ret.CMSConfigModel = sysConfigModelBox.ReData!;
                ret.AppVersion = appVersionBox.ReData!;
                ret.AppHelpInfoList = appHelpListBox.ReData!;
                ret.HomeImageList = ret.CMSConfigModel.HomeImageList;
                ret.HomeNoticeList = ret.CMSConfigModel.HomeNoticeList;
                ret.HotFeatureRouteList = ret.CMSConfigModel.HotFeatureRouteList;
                ret.ProductList = ret.CMSConfigModel.ProductList;
                returnBox.Status = true;
                returnBox.ReData = ret;
            }
            return returnBox;
        }

        #endregion
    }
}
