namespace NortaBex.CommandProcess.Model
{
    public class RegRequestModel
    {
        public string UserName { get; set; }

        public string Pwd { get; set; }

        public string PwdConfirm { get; set; }

        public string Email { get; set; }
    }
}
