/*
 * Runs TelCIOService under the Windows service control manager.
 */
namespace SolsaNor.TelCIO.WindowsService
{
    using System.ServiceProcess;

    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new TelCIOService());
        }
    }
}
