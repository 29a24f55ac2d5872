using System.Text;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using Aspose.Words;
using Aspose;
using Aspose.Cells;
using Aspose.Slides;
using Aspose.Pdf.Text;
using NortaBex.DataCommon.DataEnum;
using XCLNetTools.DetectFileEncode;
using NortaBex.CommonHelper.Utils;
using NortaBex.DataCommon.Model;
using NortaBex.BaseForm;
using ThirdCommonLibrary.IMFile;

namespace NortaBex.CommandProcess.FeatureProcess
{
    public class ChangeTextFileEncode : AbstractStartProcess
    {

        public override MethodResult<bool> BasicCheck()
        {
            return new MethodResult<bool>() { MethodReturnResult = true };
        }

        private System.Text.Encoding GetEncodingByName(UserSetting_ChangeFileEncodeInfo_EncodeNameEnum d)
        {
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.Default)
            {
                return System.Text.Encoding.Default;
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.Default_ANSI)
            {
                return new UTF8Encoding(false);  
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.UTF16_LE)
            {
                return new UnicodeEncoding(false, false);//设置为无BOM的UTF16。小端编码。
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.UTF16_BE)
            {
                return new UnicodeEncoding(true, false);//设置为无BOM的UTF16。大端编码。
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.UTF16_LE_BOM)
            {
                return new UnicodeEncoding(false, true);//设置为带BOM的UTF16。小端编码。
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.UTF16_BE_BOM)
            {
                return new UnicodeEncoding(true, true);//设置为带BOM的UTF16。大端编码。
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.UTF8)
            {
                return new UTF8Encoding(false);
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.UTF8_BOM)
            {
                return new UTF8Encoding(true);
            }
            return System.Text.Encoding.GetEncoding("unicode");//其实这里不会到達

        }

    }
}
