using System;

namespace SolsaNor.TelCIO.Model
{
    /// <summary>
    /// Object that represents the client information system version
    /// </summary>
    public class TelCIOClientInformationSystem
    {
        /// <summary>
        /// Platform version identifier .
        /// </summary>
        public string VersionId { get; set; }

    }
}
