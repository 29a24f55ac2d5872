using System;
using System.ComponentModel;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using Aspose;
using Aspose.Cells;
using Aspose.Slides;
using Aspose.Pdf.Text;
using NortaBex.DataCommon.DataEnum;
using NortaBex.CommonHelper.Utils;
using NortaBex.BaseForm;
using NortaBex.DataCommon.LogExLib;
using NortaBex.CommonHelper.XMLUtil;
using NortaBex.DataCommon.Model.SubModel;
using Aspose.Words;
using NortaBex.DataLayer.BLL;
using System.Resources;

namespace NortaBex.CommandProcess.FeatureProcess
{
    public class ChangeOfficeMetadata : AbstractStartProcess
    {
        public override MethodResult<bool> BasicCheck()
        {
            return new MethodResult<bool>() { MethodReturnResult = true };
        }


        private Object CheckDataIsExists(FileMetadataInfo.FileMetadataKeyValuesItem d)
        {
            if (d.MetadataName.Trim() == "Author")
            {
                return d.MetadataValue;
            }
            
            if (d.MetadataName.Trim() == "Company")
            {
                return d.MetadataValue;
            }
            
            if (d.MetadataName.Trim() == "Category")
            {
                return d.MetadataValue;
            }
            if (d.MetadataName.Trim() == "Comments")
            {
                return d.MetadataValue;
            }

            if (d.MetadataName.Trim() == "Keywords") 
            {
                return d.MetadataValue;
            }
            if (d.MetadataName.Trim() == "Manager")
            {
                return d.MetadataValue;
            }
            if (d.MetadataName.Trim() == "Purpose")
            {
                return d.MetadataValue;
            }
            if (d.MetadataName.Trim() == "Title" || d.MetadataName.Trim() == "0")
            {
                return d.MetadataValue;
            }
            dynamic metadatastrvalue = d.MetadataValue;
            if (d.MetadataName.Trim() == "1" && "".Equals(metadatastrvalue))
            {
                if (d.MetadataValue != null)
                {
                    return d.MetadataValue ;
                }
            }
            return "";// 要防止開到遞歸,数字设置成空的话 此处返回null 则会replay失败
        }

    }
}
