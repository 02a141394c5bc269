/*
 * Static helpers for network addresses: checking host names and mail address formats, cutting a
 * port off an address, and looking up owner data for an address at ipinfo.io. The lookup is fire
 * and forget: SendMeWhoIs starts QueryWhoIs on a pool thread, which requests the record
 * asynchronously with the token stored by SetIpInfoDotIoToken and raises the raw response text
 * through DomainOwnerFoundEvent together with the caller's marker. The token must be set before a
 * lookup, since it is read when the request URL is built.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;


namespace talribex.T_tools.network
{
    public static class Net_utils
    {
        /// <summary>
        /// Static, so handlers stay attached for the life of the process and receive the results of
        /// all lookups; the marker lets a handler match a reply to its request.
        /// </summary>
        public static event EventHandler<ResolvedIPWithMarker> DomainOwnerFoundEvent;


        private static void QueryWhoIs(object sender, string ip, string marker)
        {
            // Setting the name a second time on the same thread throws, so a pooled thread keeps
            // the name it was first given.
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = "MeWhosIs -> " + ip + "/" + marker;
            using (WebClient w = new WebClient())
            {
                try
                {
                    w.DownloadStringCompleted += delegate(Object s, DownloadStringCompletedEventArgs ee)
                    {
                        // A failed request is dropped without raising the event.
                        if (ee.Error != null)
                        {
                            return;
                        }

                        ResolvedIPWithMarker res=new ResolvedIPWithMarker(ee.Result, marker);
                       
                        DomainOwnerFoundEvent?.Invoke(sender, res);
                    };
               
                    string it;
                    if (!(ip.Contains(":")) || ip.IndexOf(':') != ip.LastIndexOf(':')) { it = ip; }
                    else
                    {
                        it = ip.Substring(0, ip.IndexOf(":", StringComparison.Ordinal));
                    }
                    w.DownloadStringAsync(new Uri("https://ipinfo.io/" + it + "?token=" + _token));
                     
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }

        public static string CleanIPAddress(string genericIp)
        {
            if (string.IsNullOrEmpty(genericIp))
            {
                return null;
            }

            if ((genericIp.Contains(":")) && genericIp.IndexOf(':') == genericIp.LastIndexOf(':'))
            {
                return genericIp.Substring(0, genericIp.IndexOf(":", StringComparison.Ordinal));
            }

            return genericIp;
        }

        /// <summary>
        /// Read by QueryWhoIs each time a request URL is built.
        /// </summary>
        static string _token;
        public static void SetIpInfoDotIoToken(string token){
            _token= token;
        }
        /// <summary>
        ///  check if the value in "host" is a valid uri
        /// </summary>
        public static bool IsAValidHost(string host,out string uriType)
        {
            // CheckHostName returns Unknown for null, empty or malformed names, so only that case
            // gives false.
            UriHostNameType uri = Uri.CheckHostName(host);

            switch (uri)
            {
                case UriHostNameType.Basic:
                    uriType = "Basic. A host name has not been determined.";
                    return true;
                case UriHostNameType.Dns:
                    uriType = "Dns. A host name has been determined.";
                    return true;
                case UriHostNameType.IPv4:
                    uriType = "IPv4. An Internet Protocol (IP) version 4 host address has been determined.";
                    return true;
                case UriHostNameType.IPv6:
                    uriType = "IPv6. An Internet Protocol (IP) version 6 host address has been determined.";
                    return true;
                case UriHostNameType.Unknown:
                default:
                    uriType = "Unknown. The type of the host name has not been set.";

                    return false;
            }
            
        }

        /// <summary>
        /// check if "email" is a valid format for an internet address
        /// </summary>
        public static bool IsAValidMailAddress(string email)
        {
            
            if (string.IsNullOrWhiteSpace(email)) return false;
            
            // The domain after the first @ is turned into its ASCII form by DomainMapper; a
            // timeout or an ArgumentException from an invalid domain makes the address invalid.
            try {
            // Normalize the domain
            email = Regex.Replace(email, @"(@)(.+)$", DomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));

            } catch (RegexMatchTimeoutException) {
            return false;
            } catch (ArgumentException) {
            return false;
            }

            try {
            // Accepts a quoted local part, or one of letters, digits and allowed symbols without
            // consecutive dots that ends on a letter or digit, then either a bracketed dotted IPv4
            // literal or dot-separated labels; any exception, timeouts included, gives false.
            return Regex.IsMatch(email,
                @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-0-9a-z]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            } catch (Exception) {
            return false;
            }
        }
        
        /// <summary>
        /// Group 1 holds the @ and group 2 the domain; a Unicode domain comes back in its ASCII
        /// punycode form, so the ASCII classes of the later pattern can match it.
        /// </summary>
        internal static string DomainMapper(Match match) {
            // IdnMapping class with default property values.
            IdnMapping idn = new IdnMapping();

            string domainName = match.Groups[2].Value;
            domainName = idn.GetAscii(domainName);
             return match.Groups[1].Value + domainName;
        }


        /// <summary>
        /// Returns immediately; the result arrives later, if at all, through DomainOwnerFoundEvent
        /// on another thread.
        /// </summary>
        public static void SendMeWhoIs(object sender, string ip, string marker)
        {
             Task task = Task.Factory.StartNew(() => QueryWhoIs(sender, ip, marker));
        }

    }
}
