/*
 * Groups app configuration from the CMS into one response: home images, home notices, hot feature
 * routes, products, the system config, the app version and help entries. Every member is a plain
 * get/set with no default, so any list left unset stays null and callers must check before
 * iterating.
 */
using System.Collections.Generic;
using NortaBex.DataCommon;
using XCLCMS.Data.Model.Custom;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Database;

namespace NortaBex.CommandProcess.Model
{
    public class GetCMSConfigResponseModel
    {
        private List<CMSAppConfigHomeImageItem> _homeImageList;
        private List<CMSAppConfigHomeNoticeItem> _homeNoticeList;
        /// <summary>
        /// Routes are kept as bare strings, unlike the other lists, which hold typed items.
        /// </summary>
        private List<string> _hotFeatureRouteList;
        private List<CMSAppConfigProductItem> _productList;

        public List<CMSAppConfigHomeImageItem> HomeImageList
        {
            get { return _homeImageList; }
            set { _homeImageList = value; }
        }

        public List<CMSAppConfigHomeNoticeItem> HomeNoticeList
        {
            get { return _homeNoticeList; }
            set { _homeNoticeList = value; }
        }

        public List<string> HotFeatureRouteList
        {
            get { return _hotFeatureRouteList; }
            set { _hotFeatureRouteList = value; }
        }

        public List<CMSAppConfigProductItem> ProductList
        {
            get { return _productList; }
            set { _productList = value; }
        }

        /// <summary>CMS系统配置</summary>
        public CMSConfigEntity CMSConfigModel { get; set; }

        /// <summary>应用版本</summary>
        public AppVersionEntity AppVersion { get; set; }

        /// <summary>帮助列表</summary>
        public List<AppHelpEntity> AppHelpInfoList { get; set; }
    }
}
