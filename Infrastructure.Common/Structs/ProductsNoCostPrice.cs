/*
 * Holds a product's name, description, category and subcategory strings as a value.
 */
namespace Infrastructure.Common.Structs
{
    public struct ProductsNoCostPrice
    {
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
    }
};
