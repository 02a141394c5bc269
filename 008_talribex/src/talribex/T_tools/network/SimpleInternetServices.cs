/*
 * Reads the current time from NIST servers, over HTTP in the obsolete method and over a raw TCP
 * daytime connection in its replacement, and resolves a host name or address string to one IP
 * address. The methods share no state and none calls another. Each catches every exception and
 * returns a fallback instead of throwing: the time methods give the local clock, and the resolver
 * gives false with a null address.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace talribex.T_tools.network
    {
    public static class SimpleInternetServices
        {
        /// <summary>
        /// Deprecated. Gets the internet time (old version)
        /// </summary>
        /// <returns>The internet time.</returns>
        [Obsolete("Use GetTimeFromInternet")]
        public static DateTime GetInternetTime()
            {
            // Stays DateTime.MinValue when the server answers with any status other than OK; only
            // a thrown exception falls back to the local clock.
            DateTime dt = DateTime.MinValue;
            try
                {
                HttpWebRequest req = (HttpWebRequest) WebRequest.Create(@"http://nist.time.gov/actualtime.cgi?lzbc=siqm9b");
                req.Method = "POST";
                req.Accept = "*/*";
                req.UserAgent = "Mozilla/4.0 (compatible; Win32; WinHttp.WinHttpRequest.5)";
                req.ContentType = "application/x-www-form-urlencoded";
                // Bypasses the HTTP cache so a stored timestamp from an earlier request is not
                // returned.
                req.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                HttpWebResponse resp = (HttpWebResponse) req.GetResponse();

                if (resp.StatusCode == HttpStatusCode.OK)
                    {
                    var stm = resp.GetResponseStream();
                    var html = new StreamReader(stm).ReadToEnd();
                    // The lookbehind captures the text between the quotes after time=, so
                    // time="1234" yields 1234, which is divided by 1000 and then added to the Unix
                    // epoch.
                    var serverTimeMillis =
                        (double) (Convert.ToInt64(Regex.Match(html, @"(?<=\btime="")[^""]*").Value) / 1000.0);
                    var dtDateTime = new DateTime(1970, 1, 1);
                    dtDateTime = dtDateTime.AddMilliseconds(serverTimeMillis);
                    // The epoch value has Kind Unspecified, so ToLocalTime treats it as UTC when
                    // converting.
                    dt = dtDateTime.ToLocalTime();
                    }
                }
            catch (Exception)
                {
                dt = DateTime.Now;
                }

            return dt;
            }

        public static bool GetResolvedConnecionIPAddress(string serverNameOrURL,
                                                         out IPAddress resolvedIPAddress)
            {
            bool resolved = false;
            IPAddress resolvedAddress = null;
            try
                {
                if (!IPAddress.TryParse(serverNameOrURL, out resolvedAddress)) // 1st try parsing it, in case it's already an IPAddress.
                    {
                    if (serverNameOrURL == Dns.GetHostName()) // Is this machine itself?
                        {
                        // Takes the first non-loopback IPv4 address, but resolved is set true even
                        // when there is none, so the out value can be null on a true result.
                        resolvedAddress =
                            (from addr in Dns.GetHostEntry(Dns.GetHostName()).AddressList
                             where !IPAddress.IsLoopback(addr) && addr.AddressFamily == AddressFamily.InterNetwork
                             select addr
                            ).FirstOrDefault();
                        resolved = true;
                        }
                    else
                        {
                        IPHostEntry serverNameHostEntry = Dns.GetHostEntry(serverNameOrURL);
                        if (serverNameHostEntry?.AddressList != null)
                            {
                            // The host entry might indeed provide an address list with multiple addresses, so we need 
                            // to see if there really are more than one, and return accordingly.

                            if (serverNameHostEntry.AddressList.Length > 0)
                                {
                                // A single entry is returned whatever its address family.
                                if (serverNameHostEntry.AddressList.Length == 1)
                                    {
                                    resolvedAddress = serverNameHostEntry.AddressList[0];
                                    resolved = true;
                                    }
                                else
                                    {
                                    // With several entries only the first IPv4 one is taken; if
                                    // every entry is IPv6, resolved stays false and the out value
                                    // stays null.
                                    foreach (IPAddress ipAddress in serverNameHostEntry.AddressList.Where(
                                        addr => addr.AddressFamily == AddressFamily.InterNetwork))
                                        {
                                        resolvedAddress = ipAddress;
                                        resolved = true;
                                        break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                else
                    {
                    resolved = true; // it was already an IPAddress, so it was "resolved".
                    }
                }
            catch (Exception)
                {
                resolved = false;
                resolvedAddress = null;
                }
            finally
                {
                // Runs on every path, so the out parameter is assigned whether the lookup
                // succeeded, found nothing or threw.
                resolvedIPAddress = resolvedAddress;
                }

            return resolved;
            }

        public static DateTime GetTimeFromInternet()
            {
            DateTime dt = DateTime.Now;
            var responseData = String.Empty;
            try
                {
                // Port 13 is the daytime service: the server writes its reply and closes the
                // connection, which is what lets ReadToEnd return.
                var tcpClient = new TcpClient("time-b.nist.gov", 13);
                using (var reader = new StreamReader(tcpClient.GetStream()))
                    {
                    responseData = reader.ReadToEnd();
                    if (String.IsNullOrWhiteSpace(responseData) || responseData.Contains("*"))
                        {
                        // server busy
                        dt = DateTime.Now;
                        }
                    else
                        {
                        // The 17 characters starting at index 7 must match the 17-character
                        // pattern exactly; AssumeUniversal without AdjustToUniversal makes
                        // ParseExact return the value converted to local time, the same Kind as
                        // the DateTime.Now fallback.
                        dt = DateTime.ParseExact(responseData.Substring(7, 17), "yy-MM-dd HH:mm:ss",
                            CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                        }
                    }
                }
            catch (Exception)
                {
                // Connection, read and parse errors end here, including a reply shorter than 24
                // characters, which makes Substring throw.
                dt = DateTime.Now;
                }

            return dt;
            }
        }
    }
