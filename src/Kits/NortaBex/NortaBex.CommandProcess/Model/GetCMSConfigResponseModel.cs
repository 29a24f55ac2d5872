using System.Collections.Generic;
using XCLCMS.Data.Model.CMSMgr;
using NortaBex.DataCommon;

namespace NortaBex.CommandProcess.Model
{
    public class GetCMSConfigResponseModel
    {
        private List<CMSAppConfigHomeImageItem> _homeImageList;
        private List<CMSAppConfigHomeNoticeItem> _homeNoticeList;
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
    }
}
