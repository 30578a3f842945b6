/*
 * Holds one recipe's costing figures: cost price, selling price with and without tax, a taxable
 * flag, profit margin percent and profit, plus the recipe itself.
 */
using Infrastructure.Common.Models;

namespace Infrastructure.Common.Structs
{
    public struct RecipeCostingsStruct
    {
        public int RecipeID { get; set; }
        public string RecipeName { get; set; }
        public decimal CostPrice { get; set; }
        public int ProductTypeID { get; set; }
        public decimal SellingPrice { get; set; }
        public bool IsTaxable { get; set; }
        public decimal ProfitMarginPercent { get; set; }
        public decimal SellingPriceExcl { get; set; }
        /// <summary>
        /// Profit, ProfitMarginPercent and SellingPriceExcl are stored values; nothing here derives
        /// them from the prices.
        /// </summary>
        public decimal Profit { get; set; }
        public RecipeStruct Recipe { get; set; }
    }
}
