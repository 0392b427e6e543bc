namespace RenteRio.WinMENTOR.Sdk.Models
{
    public class Response
    {
        public bool Success { get; set; }

        public string Error { get; set; }

        public string ErrorStack { get; set; }

        /// <summary>
        /// Error is used when it has text; otherwise the stack is returned, which may itself be
        /// null.
        /// </summary>
        public string ErrorMessage => !string.IsNullOrWhiteSpace(this.Error) ? this.Error : this.ErrorStack;
    }
}
