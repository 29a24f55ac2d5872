/*
 * Holds a server address and port as plain settable values. Nothing is validated, so the port may
 * be any int, including zero or a negative number.
 */
using NortaBex.DataCommon;

namespace NortaBex.CommandProcess.Model
{
    public class ActiveRequestModel
    {
        private string _serverAddress;

        public string ServerAddress
        {
            get { return _serverAddress; }
            set { _serverAddress = value; }
        }

        private int _port;

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
    }
}
