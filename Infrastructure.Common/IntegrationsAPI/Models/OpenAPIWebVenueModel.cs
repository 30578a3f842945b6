/*
 * Describes a venue for web display: ID, room count, name, website, a physical address split into
 * fields, capacity, location entries, type, starting prices, star grading, text and five images.
 * Every member maps one-to-one to a same-named JSON key through Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Infrastructure.Common.IntegrationsAPI.Models
{
    public class OpenAPIWebVenueModel
    {

        [JsonProperty("VenueID")]
        public int VenueID { get; set; }

        [JsonProperty("Rooms")]
        public int Rooms { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Website")]
        public string Website { get; set; }

        [JsonProperty("PhysicalAddress")]
        public string PhysicalAddress { get; set; }

        [JsonProperty("PhysicalProv")]
        public string PhysicalProv { get; set; }

        [JsonProperty("PhysicalCode")]
        public string PhysicalCode { get; set; }

        [JsonProperty("PhysicalCity")]
        public string PhysicalCity { get; set; }

        [JsonProperty("PhysicalCountryID")]
        public int PhysicalCountryID { get; set; }

        [JsonProperty("MaxGuests")]
        public int MaxGuests { get; set; }

        /// <summary>
        /// Location is a list of strings and stays null when the key is absent.
        /// </summary>
        [JsonProperty("Location")]
        public List<String> Location { get; set; }

        [JsonProperty("VenueType")]
        public string VenueType { get; set; }

        /// <summary>
        /// SinglesFrom, SharingFrom and DormsFrom are decimals taken as sent; absent keys read as
        /// 0.
        /// </summary>
        [JsonProperty("SinglesFrom")]
        public decimal SinglesFrom { get; set; }

        [JsonProperty("SharingFrom")]
        public decimal SharingFrom { get; set; }

        [JsonProperty("DormsFrom")]
        public decimal DormsFrom { get; set; }

        [JsonProperty("StarGrading")]
        public int StarGrading { get; set; }

        [JsonProperty("WebDescriptionShort")]
        public string WebDescriptionShort { get; set; }

        [JsonProperty("Directions")]
        public string Directions { get; set; }

        /// <summary>
        /// Under Newtonsoft.Json's default handling, byte[] members travel as base64 strings, so
        /// each image grows the payload by about a third; a missing key leaves the array null.
        /// </summary>
        [JsonProperty("LogoImage")]
        public byte[] LogoImage { get; set; }
        
        [JsonProperty("MainImage")]
        public byte[] MainImage { get; set; }

        [JsonProperty("SmallImage")]
        public byte[] SmallImage { get; set; }

        [JsonProperty("RoomsImage")]
        public byte[] RoomsImage { get; set; }

        [JsonProperty("FacilitiesImage")]
        public byte[] FacilitiesImage { get; set; }

    }
}
