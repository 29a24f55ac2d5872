namespace NortaBex.CommandProcess.Model
{
    public class OfflineLoginRequestModel
    {
         
        public string Email { get; set; }


        public string Code { get; set; }

    }
}
