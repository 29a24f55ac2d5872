using System;
using System.ComponentModel;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon.DataEnum;
using NortaBex.DataLayer.BLL;
using System.Resources;
using System.IO;
using System.Linq;
using NPOI;
using NPOI.OpenXml4Net.OPC;
using PdfSharp.Pdf.IO;

namespace NortaBex.CommandProcess.FeatureProcess
{
    public class ChangeOfficeMetadata : AbstractStartProcess
    {
        public override MethodResult<bool> BasicCheck()
        {
            return new MethodResult<bool>() { MethodReturnResult = true };
        }

        /// <summary>把元数据列表中的属性设置到.docx/.xlsx/.pptx或.pdf</summary>
        public override MethodResult<bool> Process()
        {
            var itemList = Context.MetadataInfoModelList.Where(m => m.KeyValuesList != null).SelectMany(m => m.KeyValuesList).ToList();
            var extension = Path.GetExtension(FilePath).ToLower();
            if (extension == ".pdf")
            {
                using (var document = PdfReader.Open(FilePath, PdfDocumentOpenMode.Modify))
                {
                    itemList.ForEach(d => document.Info.Elements.SetString("/" + d.MetadataName.Trim(), Convert.ToString(CheckDataIsExists(d))));
                    document.Save(FilePath);
                }
            }
            else if (new[] { ".docx", ".xlsx", ".pptx" }.Contains(extension))
            {
                var package = OPCPackage.Open(FilePath, PackageAccess.READ_WRITE);
                var properties = new POIXMLProperties(package);
                itemList.ForEach(d => SetOfficeProperty(properties, d.MetadataName.Trim(), Convert.ToString(CheckDataIsExists(d))));
                properties.Commit();
                package.Close();
            }
            else
            {
                return new MethodResult<bool>() { Message = "不支持的文件类型：" + FilePath };
            }
            return new MethodResult<bool>(true);
        }

        /// <summary>设置Office文档的属性，没有对应标准属性的作为自定义属性</summary>
        private static void SetOfficeProperty(POIXMLProperties properties, string name, string value)
        {
            switch (name)
            {
                case "Author": properties.CoreProperties.Creator = value; break;
                case "Title": properties.CoreProperties.Title = value; break;
                case "Subject": properties.CoreProperties.Subject = value; break;
                case "Category": properties.CoreProperties.Category = value; break;
                case "Comments": properties.CoreProperties.Description = value; break;
                case "Keywords": properties.CoreProperties.Keywords = value; break;
                case "Company": properties.ExtendedProperties.GetUnderlyingProperties().Company = value; break;
                case "Manager": properties.ExtendedProperties.GetUnderlyingProperties().Manager = value; break;
                default:
                    properties.CustomProperties.GetUnderlyingProperties().property.Remove(properties.CustomProperties.GetProperty(name));
                    properties.CustomProperties.AddProperty(name, value);
                    break;
            }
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
            if (d.MetadataName.Trim() == "1" && "".Equals(d.MetadataValue))
            {
                if (d.MetadataValue != null)
                {
                    return d.MetadataValue ;
                }
            }
            return d.MetadataValue ?? "";// 要防止開到遞歸,数字设置成空的话 此处返回null 则会replay失败
        }

    }
}
