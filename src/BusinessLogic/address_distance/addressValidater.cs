using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace SyneRex.BusinessLogic.address_distance
{
    /// <summary>
    /// Address look-ups and routed miles from the routing web service named by the "routingServer"
    /// setting. Addresses come back in the program's four-part form "STREET, CITY, ST ZIP, USA",
    /// with "*" for a missing street. A failed look-up leaves the text as it was.
    /// </summary>
    public class addressValidater
    {
        public class Address
        {
            public string StreetAddress { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Zip { get; set; }
            public string CountryAbbreviation { get; set; }
        }

        public class Coordinates
        {
            public string Lat { get; set; }
            public string Lon { get; set; }
        }

        public class ALK_Addr
        {
            public Address Address { get; set; }
            public Coordinates Coords { get; set; }
            public string TimeZone { get; set; }
        }

        public class Mileagereportline
        {
            public string LMiles { get; set; }
            public string TMiles { get; set; }
            public string LHours { get; set; }
            public string THours { get; set; }
        }

        public class Statereportline
        {
            public string StCntry { get; set; }
            public string Free { get; set; }
            public string Toll { get; set; }
            public string Total { get; set; }
        }

        /// <summary>Per-leg running totals (last line = whole trip) and miles by state.</summary>
        public class ALK_Miles
        {
            public Mileagereportline[] MileageReportLines { get; set; }
            public Statereportline[] StateReportLines { get; set; }
        }

        protected addressValidater() { }

        /// <summary>Looks up the address; address_Valid is its four-part form.</summary>
        public addressValidater(string address)
        {
            address_Valid = getFormattedAddress(address);
        }

        public string address_Valid { get; private set; }

        static string server => (ConfigurationManager.AppSettings["routingServer"] ?? "http://127.0.0.1:8731").TrimEnd('/');

        static T ask<T>(string pathAndQuery) where T : class
        {
            try
            {
                using (var wc = new WebClient())
                {
                    return JsonConvert.DeserializeObject<T>(wc.DownloadString(server + pathAndQuery));
                }
            }
            catch
            {
                return null;
            }
        }

        public static ALK_Addr ALK_AddressFinder(string address)
        {
            return ask<ALK_Addr>("/locations?query=" + Uri.EscapeDataString(address ?? "")) ?? new ALK_Addr();
        }

        public static ALK_Addr addressValidaterFromLatLon(double lon, double lat, DateTime when)
        {
            return ask<ALK_Addr>("/reverse?lat=" + lat.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&lon=" + lon.ToString(System.Globalization.CultureInfo.InvariantCulture)) ?? new ALK_Addr();
        }

        public static string getFormattedAddress(string address)
        {
            return getFormattedAddress(ALK_AddressFinder(address), address);
        }

        /// <summary>The four-part form of a look-up already made; the text as it was when none was found.</summary>
        public static string getFormattedAddress(ALK_Addr found, string address)
        {
            if (found.Address == null || string.IsNullOrWhiteSpace(found.Address.City))
            {
                return address;
            }
            Address a = found.Address;
            string street = string.IsNullOrWhiteSpace(a.StreetAddress) ? "*" : a.StreetAddress.Replace(",", " ");
            return (street + ", " + a.City + ", " + a.State + " " + a.Zip + ", " + (a.CountryAbbreviation == "US" ? "USA" : a.CountryAbbreviation)).ToUpper();
        }

        /// <summary>
        /// Routes the stops in order; each stop is an address or "lon,lat". A route that cannot be
        /// made gives empty report lines (null arrays).
        /// </summary>
        public static ALK_Miles ALK_Miler(List<string> stops, string addressOrEmpty = "")
        {
            var clean = (stops ?? new List<string>()).Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Replace("|", " ")).ToList();
            if (clean.Count < 2)
            {
                return new ALK_Miles();
            }
            return ask<ALK_Miles>("/route?stops=" + Uri.EscapeDataString(string.Join("|", clean))) ?? new ALK_Miles();
        }
    }

    /// <summary>Driving distance and time between stops; the same service as addressValidater.</summary>
    public class addressDistanceTime : addressValidater
    {
    }
}
