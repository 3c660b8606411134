/*
 * Plain data classes that hold one application configuration, grouped under FullConfiguration with
 * one section object per concern. They contain no logic; the only constructor is the one in
 * ProductsConfiguration, which creates its dictionary. Code elsewhere fills and reads these
 * objects, and nothing here validates the values.
 */
using SolsaNor.TelCIO.Model;

using System.Collections.Generic;

namespace SolsaNor.TelCIO.Library.Model
{
    #region Model

    #region FullConfiguration
    /// <summary>
    /// Every section property starts as null, because nothing here creates the sections, so readers
    /// must check a section before using its members.
    /// </summary>
    public class FullConfiguration
    {
        public AccessConfiguration Access { get; set; }
        public FtpConfiguration Ftp { get; set; }
        public MailConfiguration Mail { get; set; }
        public PlanConfiguration Plan { get; set; }
        public ProcessusConfiguration Processus { get; set; }
        public ProxyConfiguration Proxy { get; set; }
        public TelCIOPassport TelCIOPassport { get; set; }
        public ProductsConfiguration Products { get; set; }
        public MiscellanyConfiguration Miscellany { get; set; }
    }
    #endregion

    #region FtpConfiguration
    public class FtpConfiguration
    {
        public bool IsActive { get; set; }
        public string Ip { get; set; }
        /// <summary>
        /// Port is kept as text, so converting it to a number and checking its range is up to the
        /// code that uses it.
        /// </summary>
        public string Port { get; set; }
        public string Id { get; set; }
        public string Password { get; set; }
        public string Type { get; set; }
        public string Mode { get; set; }
    }
    #endregion

    #region MailConfiguration
    public class MailConfiguration
    {
        public string To { get; set; }
        public string Copy { get; set; }
        public string ServerName { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
    }
    #endregion

    #region ProxyConfiguration
    public class ProxyConfiguration
    {
        public string Type { get; set; }
        public string Ip { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domaine { get; set; }
    }
    #endregion

    #region MiscellanyConfiguration
    public class MiscellanyConfiguration
    {
        /// <summary>
        /// These are public fields, not properties, so code that reflects only over properties,
        /// such as Type.GetProperties, will not see them.
        /// </summary>
        public bool SendConfiguration;
        public bool AutoUpdate;
    }
    #endregion

    #region PlanConfiguration
    public class PlanConfiguration
    {
        public string Time { get; set; }
        public string Days { get; set; }
        public bool ShowUpdateFormAtStart { get; set; }
    }
    #endregion

    #region ProcessusConfiguration
    public class ProcessusConfiguration
    {
        public string Processus1 { get; set; }
        public string Processus2 { get; set; }
        public string Processus3 { get; set; }
    }
    #endregion

    #region TelCIOPassport
    public class TelCIOPassport
    {
        /// <summary>
        /// These are also fields, not properties, like the ones in MiscellanyConfiguration.
        /// </summary>
        public string TelCIOKey;
        public string TelCIOVersion;
    }
    #endregion

    #region ProductsConfiguration
    public class ProductsConfiguration
    {
        /// <summary>
        /// The default string comparer is case-sensitive, so keys that differ only in case are
        /// separate entries, and Add with a key that is already present throws ArgumentException.
        /// </summary>
        public Dictionary<string, AbonnementConfiguration> Products { get; set; }

        public ProductsConfiguration()
        {
            // Creating the dictionary here means a new instance never has a null Products, but the
            // public setter can still replace it with null.
            this.Products = new Dictionary<string, AbonnementConfiguration>();
        }
    }
    #endregion

    #endregion
}
