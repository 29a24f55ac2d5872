using System.Collections.Generic;
using System.Linq;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Custom;
using NortaBex.DataCommon.Model;
using NortaBex.CommandProcess.Model;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 获取系统字体列表
    /// </summary>
    public static class GetSystemFontListProcess
    {
        /// <summary>
        /// 执行方法
        /// </summary>
        /// <returns></returns>
        public static MethodResult<GetSystemFontListResponseModel> Process()
        {
            XCLNetTools.Entity.MethodResult<GetSystemFontListResponseModel> returnBox = new MethodResult<GetSystemFontListResponseModel>();
            GetSystemFontListResponseModel ret = new GetSystemFontListResponseModel();
            ret.FontList = new List<XCLNetTools.Entity.FontInfoEntity>();
            System.Drawing.Text.InstalledFontCollection collection = new System.Drawing.Text.InstalledFontCollection();
            foreach (System.Drawing.FontFamily ft in collection.Families)
            {
                var isCn = XCLNetTools.StringHandle.StringHandler.CheckStringContainsChineseChar(ft.Name);
                ret.FontList.Add(new XCLNetTools.Entity.FontInfoEntity() { FontName = ft.Name, IsChineseFont = isCn, FontFamily = ft });
            }
            ret.FontList = ret.FontList.Where(m => m.FontFamily!.IsStyleAvailable(System.Drawing.FontStyle.Bold)).ToList();


            ret.EngFontList = ret.FontList.Clone();
            ret.EngFontList.RemoveAll(m => m.IsChineseFont == true);

            ret.CnFontList = ret.FontList.Clone();
            ret.CnFontList.RemoveAll(m => m.IsChineseFont == false);

            returnBox.Status = true;
            returnBox.ReData = ret;
            return returnBox;
        }
    }
}
