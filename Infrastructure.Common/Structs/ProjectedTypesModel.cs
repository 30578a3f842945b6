/*
 * Holds one projected type with its GL code and category and three decimal amounts: exclusive, tax
 * and inclusive.
 */
namespace Infrastructure.Common.Structs
{
    public struct ProjectedTypesModel
    {
        public string ProjectedTypes
        {
            get;
            set;
        }
        public string GlCode
        {
            get;
            set;
        }
        public string GlCategory
        {
            get;
            set;
        }
        public decimal AmountExcl
        {
            get;
            set;
        }
        public decimal Tax
        {
            get;
            set;
        }
        /// <summary>
        /// AmountIncl is stored rather than derived, so nothing here keeps it equal to AmountExcl
        /// plus Tax.
        /// </summary>
        public decimal AmountIncl
        {
            get;
            set;
        }
    }
}
