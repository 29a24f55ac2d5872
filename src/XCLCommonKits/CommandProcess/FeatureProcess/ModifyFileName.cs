/*
 * Renames a file by applying each rule from the context's current rule list, in list order, as a
 * plain substring replacement on the name without its extension, then moving the file to the new
 * name in the same folder.
 */
using XCLNetTools.Entity;
using System.IO;
using System.Linq;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 文件名换名称处理
    /// </summary>
    public class ModifyFileName: AbstractStartProcess
    {
      
        public override MethodResult<bool> BasicCheck()
        {
            return CheckFile();
        }
        public override MethodResult<bool> Process()
        {
            var name = Path.GetFileNameWithoutExtension(FilePath);
            foreach (var rule in Context.CurrentRuleList.Where(m => !string.IsNullOrEmpty(m.SearchText)))
            {
                // Rules run in order, so a later rule sees earlier results: "a_b" with "_"→"-"
                // then "-"→"" becomes "a-b", then "ab"; a null ReplaceText deletes the match.
                name = name.Replace(rule.SearchText, rule.ReplaceText ?? "");
            }
            return MoveFile(Path.Combine(Path.GetDirectoryName(FilePath), name + Path.GetExtension(FilePath)));
        }
    }
}
