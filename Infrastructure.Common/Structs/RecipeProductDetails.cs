/*
 * Describes one product line of a recipe: product ID, name and type, decimal quantity and units,
 * cost price with its date, measurement type and name, and whether the line is itself a recipe.
 */
using System;


namespace Infrastructure.Common.Structs
{
    public struct RecipeProductDetails
    {
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public int ProductTypeId { get; set; }
        public decimal Qty { get; set; } 
        public decimal Units { get; set; } 
        public decimal CostPrice { get; set; }
        public DateTime CostPriceDate { get; set; }
        public int MeasurementTypeId { get; set; }
        public string Measurement { get; set; }
        public bool IsRecipe { get; set; }
        public int RecipeId { get; set; }
    }
}
