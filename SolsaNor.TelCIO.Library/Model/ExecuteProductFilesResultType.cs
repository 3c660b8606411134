/*
 * Result of running a product's files. The constructor starts IsOk as true, and Files stays null
 * until assigned.
 */
namespace SolsaNor.TelCIO.Library.Model
{
    using System.Collections.Generic;

    public class ExecuteProductFilesResultType
    {
        public ExecuteProductFilesResultType()
        {
            IsOk = true;
        }
        public string ProductName { get; set; }

        public List<string> Files { get; set; }

        public string ErrorMessage { get; set; }

        public bool IsOk { get; set; }



    }
}
