/*
 * Response that returns a list of payment terms.
 */
using System.Collections.Generic;

namespace RenteRio.WinMENTOR.Sdk.Models.InfoFacturi
{
    public class TermeneResponse : Response
    {
        public List<TermenePlata> Termene { get; set; }
    }
}
