namespace SolsaNor.TelCIO.Model
{
    /// <summary>
    /// Product object
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Name Product 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description product 
        /// </summary>
        public string Description { get; set; }
    }
}
