/*
 * Serializable result carrying a saved flag with the currency number, decimal rate and timestamp.
 */
using System;

namespace Infrastructure.Common.Structs
{
    [Serializable]
    public struct UpdateResExchangeRateResponse
    {
        public bool Saved { get; set; }
        public int CurrencyNumber { get; set; }
        public decimal CurrencyRate { get; set; }
        public DateTime CurrencyDateTime { get; set; }
    }    
}
