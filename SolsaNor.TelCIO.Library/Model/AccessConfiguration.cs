/*
 * Holds an identifier and password pair used for access.
 */
namespace SolsaNor.TelCIO.Library.Model
{
    public class AccessConfiguration
    {
        public string Id { get; set; }
        
        public string Password { get; set; }
    }
}
