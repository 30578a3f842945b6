/*
 * Holds a recipe's ID, name, product type, cost price with its date, and three flags: NeverSold,
 * CanBeSoldAsDouble and NeverIssued.
 */
using System;
using Infrastructure.Common.Models;

namespace Infrastructure.Common.Structs
{
    public struct WebRecipeStruct
    {
        public int RecipeID { get; set; }
        public string Name { get; set; }
        public int ProductTypeID { get; set; }
        public decimal CostPrice { get; set; }    
        public DateTime CostPriceDate { get; set; }
        public bool NeverSold { get; set; }
        public bool CanBeSoldAsDouble { get; set; }
        public bool NeverIssued { get; set; }
    }
}
