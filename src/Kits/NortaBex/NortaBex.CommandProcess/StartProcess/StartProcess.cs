
/*
 * Runs one batch feature over a list of files. It picks the files, saves the user's settings, and
 * loads the stored rules and the supplied metadata. It then builds a feature handler for each file
 * and runs the handler's basic check before its main step. Each file's outcome is recorded on its
 * entry and logged, and the whole list is saved back at the end. Status is true once the loop has
 * run, even if files failed, while ReData tells whether every file succeeded.
 */
using System.Collections.Concurrent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.FeatureProcess;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.DataEnum;
using NortaBex.DataCommon.Model;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.BLL;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 开始处理
    /// </summary>
    public class StartProcess
    {
        private readonly object lockObj; //仅用于lock的对象
        private readonly NortaBex.DataLayer.BLL.LogInfo logInfo; 
        private readonly NortaBex.DataLayer.BLL.UserSetting _userSetting;
        private readonly NortaBex.DataLayer.BLL.FileListInfo _fileListInfo;
        private readonly NortaBex.DataLayer.BLL.RuleInfo _ruleInfo;
        /// <summary>
        /// 用户传入的文件
        /// </summary>
        private FileReplaceSetting fileReplaceSetting;

        /// <summary>
        /// 用户传入的替换方式
        /// </summary>
        private UserSetting_FeatureTypeEnum userSetting_FeatureType;

        /// <summary>用用户传入的设置开始处理，设置为空时Process返回没有读取到参数</summary>
        public StartProcess(FileReplaceSetting fileReplaceSetting)
        {
            lockObj = new object();
            logInfo = new NortaBex.DataLayer.BLL.LogInfo();
            _userSetting = new NortaBex.DataLayer.BLL.UserSetting();
            _fileListInfo = new NortaBex.DataLayer.BLL.FileListInfo();
            _ruleInfo = new NortaBex.DataLayer.BLL.RuleInfo();
            this.fileReplaceSetting = fileReplaceSetting;
            // A null setting leaves the feature type at the enum default, so construction never
            // throws; Process rejects the null setting instead.
            userSetting_FeatureType = fileReplaceSetting?.FeatureType ?? default;
        }
        /// <summary>
        /// 开始执行过程
        /// </summary>
        /// <returns></returns>
        public MethodResult<bool> Process()
        {
            var mr = new MethodResult<bool>();
            if (fileReplaceSetting == null)
            {
                mr.Message = "没有读取到参数！";
                return mr;
            }
            // Files passed in the request take priority. When that list is null or empty, the
            // stored file list is used, so three passed files means whatever is stored is ignored.
            var fileList = fileReplaceSetting.FileList?.Count > 0
                ? fileReplaceSetting.FileList.Select(m => new NortaBex.DataCommon.Model.FileListInfo() { FileInfo = m }).ToList()
                : _fileListInfo.Get();
            // Settings are saved before any file is processed, so they persist even if every file
            // fails.
            _userSetting.Save(fileReplaceSetting);
            var ruleList = GetRuleInfoList();
            var metadataList = GetMetadataInfoList();
            int successCount = 0;
            foreach (var file in fileList)
            {
                MethodResult<bool> ret;
                try
                {
                    // A new handler is built for each file, but all handlers share the same rule
                    // list, metadata list and logger.
                    var process = GetProcess(new StartProcessContext() { CurrentFile = file, UserSettings = fileReplaceSetting, CurrentRuleList = ruleList, Logger = logInfo, MetadataInfoModelList = metadataList });
                    ret = process.BasicCheck();
                    if (ret.Status == true)
                    {
                        // The main step runs only when the basic check passed; otherwise the
                        // check's message becomes the file's result.
                        ret = process.Process();
                    }
                }
                catch (Exception ex)
                {
                    // An exception from building, checking or running a handler fails only this
                    // file, and the loop continues with the next one.
                    ret = new MethodResult<bool>() { Message = ex.Message, Ex = ex };
                }
                (file.ResultStatus, file.ResultMessage) = (ret.Status, ret.Message);
                successCount += ret.Status ? 1 : 0;
                logInfo.Write($"{userSetting_FeatureType} {file.FileInfo?.LocalFilePath} {(ret.Status ? "成功" : "失败")} {ret.Message}");
            }
            // Results for the whole list are written back once, after the loop.
            _fileListInfo.Save(fileList);
            mr.Status = true;
            // ReData is true only when no file failed, and an empty list gives 0 == 0, which is
            // true. For example, 5 files with 4 successes give ReData false and a message
            // reporting 4 successes and 1 failure.
            mr.ReData = successCount == fileList.Count;
            mr.Message = $"成功{successCount}个，失败{fileList.Count - successCount}个";
            return mr;
        }
        /// <summary>
        /// 获取数据库的所有规则
        /// </summary>
        /// <returns></returns>
        private List<NortaBex.DataCommon.Model.RuleInfo> GetRuleInfoList()
        {
            List<NortaBex.DataCommon.Model.RuleInfo> rst = new List<NortaBex.DataCommon.Model.RuleInfo>();
            // The stored rules are copied into a new list, so every handler in this run shares one
            // snapshot.
            rst.AddRange(_ruleInfo.Get());
            return rst;
        }
        private FeatureProcess.AbstractStartProcess GetProcess(StartProcessContext m)
        {
            // Any feature type that no case matches falls back to ChangeTextFileEncode.
            switch (userSetting_FeatureType)
            {
                case UserSetting_FeatureTypeEnum.ModifyFileName: return new ModifyFileName() { Context = m };
                case UserSetting_FeatureTypeEnum.ModifyFileNameFromExcel: return new ModifyFileNameFromExcel() { Context = m };
                case UserSetting_FeatureTypeEnum.ModifyFolderNameFromExcel: return new ModifyFolderNameFromExcel() { Context = m };
                case UserSetting_FeatureTypeEnum.MoveFileToOneFolder: return new MoveFileToOneFolder() { Context = m };
                case UserSetting_FeatureTypeEnum.PdfCompress: return new PdfCompress() { Context = m };
                case UserSetting_FeatureTypeEnum.WordMerge: return new WordMerge() { Context = m };
                case UserSetting_FeatureTypeEnum.WordSplit: return new WordSplit() { Context = m };
                case UserSetting_FeatureTypeEnum.ChangeOfficeMetadata: return new ChangeOfficeMetadata() { Context = m };
                default: return new ChangeTextFileEncode() { Context = m };
            }
        }

        private List<FileMetadataInfo> GetMetadataInfoList()
        {
            List<FileMetadataInfo> list = new List<FileMetadataInfo> { };
            // A null metadata list in the settings becomes an empty list, so handlers never
            // receive null.
            list.AddRange(fileReplaceSetting.MetadataInfoList ?? new List<FileMetadataInfo>());
            return list;
        }
    }
}
