/*
 * Carries a single settable SavedPath string for an export request, with no checks.
 */
using NortaBex.DataCommon;

namespace NortaBex.CommandProcess.Model
{
    public class ExportRequestModel
    {
        private string _savedPath;

        public string SavedPath
        {
            get { return _savedPath; }
            set { _savedPath = value; }
        }
    }
}
