using System.Collections.Generic;

namespace SolsaNor.TelCIO.Model
{
    /// <summary>
    /// Operator  and service information
    /// </summary>
    public class UserSubscriber
    {
        /// <summary>
        /// Products List
        /// </summary>
        public List<Product> ProductsList { get; set; }
        /// <summary>
        /// Products List
        /// </summary>
        public List<string> Products { get; set; }

        /// <summary>
        /// Enabled Customer Information and Outbounded Dialing Sales Manager / CIOdm.
        /// </summary>
        public bool IsCiodm
        {
            get
            {
                // Product names are compared exactly and case-sensitively. ProductsList must not
                // be null, which the constructor ensures.
                if (ProductsList.Exists(w => w.Name == "CIOdm"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Enabled Direct Consumption Customer Information / CIOdc.
        /// </summary>
        public bool IsCioDc
        {
            get
            {
                // Same exact match against "CIOdc".
                if (ProductsList.Exists(w => w.Name == "CIOdc"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Enabled CIOsp.
        /// </summary>
        public bool IsCiosp
        {
            get
            {
                // Same exact match against "CIOsp".
                if (ProductsList.Exists(w => w.Name == "CIOsp"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public UserSubscriber()
        {
            // Both lists start empty so the Is... properties work before any product is added. The
            // string list Products is not read by them.
            ProductsList = new List<Product>();
            Products = new List<string>();
        }

    }
}
