using System;
using Newtonsoft.Json;

namespace talribex.T_tools.network
    {
    /// <summary>
    /// Holds one parsed geolocation reply for an IP address together with a caller-supplied marker;
    /// every field is set once in the constructor and exposed read-only.
    /// </summary>
    public class ResolvedIPWithMarker
        {
        private readonly string city;
        private readonly string country;
        private readonly string hostname;
        private readonly string ip;
        private readonly string ipOwner;
        private readonly string marker;
        private readonly string region;

        public ResolvedIPWithMarker(string stringToParse, string marker)
            {
            this.marker = marker;
            // The reply must be JSON whose keys match the lower-case property names of
            // IpInfoResponse; fields absent from the reply stay null. An input that deserializes
            // to null, such as an empty string, makes the next line throw.
            IpInfoResponse currentIPAddress = JsonConvert.DeserializeObject<IpInfoResponse>(stringToParse);
            this.ip = currentIPAddress.ip;
            // The owner is always prefixed with the country, then takes the first available of
            // org, carrier name, or host name. Example: country "IT" and org "AS1 Net" give "IT
            // AS1 Net".
            if (String.IsNullOrWhiteSpace(currentIPAddress.org))
                {
                // Only the presence of a carrier object is checked, so a carrier without a name
                // still wins over the host name and yields the country followed by a space.
                if (currentIPAddress.carrier != null)
                    {
                    this.ipOwner = currentIPAddress.country + " " + currentIPAddress.carrier.name;
                    }
                else
                    {
                    this.ipOwner = currentIPAddress.country + " " + currentIPAddress.hostname;
                    }
                }
            else
                {
                this.ipOwner = currentIPAddress.country + " " + currentIPAddress.org;
                }

            this.country = currentIPAddress.country;
            this.city = currentIPAddress.city;
            this.region = currentIPAddress.region;
            this.hostname = currentIPAddress.hostname;
            }

        /// <summary>
        /// Gets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City
            {
            get
                {
                return this.city;
                }
            }

        /// <summary>
        /// Gets the country (long).
        /// </summary>
        /// <value>The country.</value>
        public string Country
            {
            get
                {
                return this.country;
                }
            }

        /// <summary>
        /// Gets the HOST name.
        /// </summary>
        /// <value>The hostname.</value>
        public string Hostname
            {
            get
                {
                return this.hostname;
                }
            }

        public string Ip
            {
            get
                {
                return this.ip;
                }
            }

        /// <summary>
        /// Combined owner text built in the constructor, not a field read straight from the reply.
        /// </summary>
        public string IPOwner
            {
            get
                {
                return this.ipOwner;
                }
            }

        /// <summary>
        /// Gets the marker name used in the check
        /// </summary>
        /// <value>The marker.</value>
        public string Marker
            {
            get
                {
                return this.marker;
                }
            }

        public string Region
            {
            get
                {
                return this.region;
                }
            }

        /// <summary>
        /// Optional mobile carrier block of the reply; used only as a fallback source for the owner
        /// name.
        /// </summary>
        private class CarrierInfo
            {
            /// <summary>
            /// Gets the Mobile Country Code MCC
            /// </summary>
            /// <value>The mcc.</value>
            public string mcc { get; set; }
            /// <summary>
            /// Gets the Mobile Network Code MNC
            /// </summary>
            /// <value>The mnc.</value>
            public string mnc { get; set; }
            /// <summary>
            /// Gets the network name
            /// </summary>
            /// <value>The name.</value>
            public string name { get; set; }

            public CarrierInfo()
                {
                }
            }

        /// <summary>
        /// Deserialization target for the lookup reply; property names are kept lower-case so they
        /// match the JSON keys.
        /// </summary>
        private class IpInfoResponse
            {
            /// <summary>
            /// Gets the city.
            /// </summary>
            /// <value>The city.</value>
            public string city { get; set; }
            /// <summary>
            /// Gets the country (long).
            /// </summary>
            /// <value>The country.</value>
            public string country { get; set; }

            /// <summary>
            /// Gets the HOST name.
            /// </summary>
            /// <value>The hostname.</value>
            public string hostname { get; set; }

            /// <summary>
            /// Gets the ip address.
            /// </summary>
            /// <value>The ip.</value>
            public string ip { get; set; }

            /// <summary>
            /// Read during deserialization but not exposed by the outer class.
            /// </summary>
            public string loc { get; set; }
            public string org { get; set; }
            public string postal { get; set; }
            public string region { get; set; }
            public string timezone { get; set; }
            public CarrierInfo carrier { get; set; }

            public IpInfoResponse()
                {
                }
            }
        }
    }
