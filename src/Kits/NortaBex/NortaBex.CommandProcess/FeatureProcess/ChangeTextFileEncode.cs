using System.Text;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon.DataEnum;
using XCLNetTools.DetectFileEncode;
using NortaBex.DataCommon.Model;
using System.IO;

namespace NortaBex.CommandProcess.FeatureProcess
{
    public class ChangeTextFileEncode : AbstractStartProcess
    {

        public override MethodResult<bool> BasicCheck()
        {
            return new MethodResult<bool>() { MethodReturnResult = true };
        }

        /// <summary>按检测到的编码读取文本，再用设置的编码写回</summary>
        public override MethodResult<bool> Process()
        {
            var text = File.ReadAllText(FilePath, DetectFileEncode.GetEncoding(FilePath));
            File.WriteAllText(FilePath, text, GetEncodingByName(Context.UserSettings.EncodeName));
            return new MethodResult<bool>(true);
        }

        private System.Text.Encoding GetEncodingByName(UserSetting_ChangeFileEncodeInfo_EncodeNameEnum d)
        {
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.Default)
            {
                return System.Text.Encoding.Default;
            }
            if (d == UserSetting_ChangeFileEncodeInfo_EncodeNameEnum.Default_ANSI)
            {
                return System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage);//系统的ANSI代码页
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
