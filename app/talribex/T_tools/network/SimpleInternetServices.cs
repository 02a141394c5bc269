using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace talribex.T_tools.network
{
    /// <summary>
    /// Contiene dei servizi "semplici" relativi alla rete internet.
    /// </summary>
    /// 
    public static class SimpleInternetServices
    {
        /// <summary>
        /// Restituisce la data e l'ora presenti sul server <i>nist</i> specializzato sull'argomento.
        /// A fronte di problemi restituisce il valore di sistema.
        /// </summary>
        /// 
        /// <returns></returns>
        /// 
        [Obsolete("Use GetTimeFromInternet")]
		public static DateTime GetInternetTime()
        {
            // MinValue is returned only when a response arrives without status OK and without
            // throwing.
            var dt = DateTime.MinValue;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://nist.time.gov/actualtime.cgi?lzbc=siqm9b");
                request.Method = "GET";
                request.Accept = "text/html, application/xhtml+xml, */*";
                request.UserAgent = "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/6.0)";
                request.ContentType = "application/x-www-form-urlencoded";
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                var response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var stream = new StreamReader(response.GetResponseStream());
                    var html = stream.ReadToEnd();//<timestamp time=\"1395772696469995\" delay=\"1395772696469995\"/>
                    // The lookbehind extracts the value of the time attribute: microseconds since
                    // 1970.
                    var time = Regex.Match(html, @"(?<=\btime="")[^""]*").Value;
                    // Microseconds to milliseconds: 1,500,000 becomes 1,500.0.
                    double milliseconds = Convert.ToInt64(time) / 1000.0;
                    // The epoch has Kind Unspecified, which ToLocalTime treats as UTC, so the
                    // result is local time.
                    dt = new DateTime(1970,1,1).AddMilliseconds(milliseconds).ToLocalTime();
                }
            }
            catch (Exception) { 
            // On any failure the local clock is returned, so callers cannot tell the two sources
            // apart.
            dt = DateTime.Now;
            }

            return dt;
        }


        /// <summary>
        ///     Restituisce la data e l'ora presenti sul server <i>nist</i> specializzato sull'argomento.<br />
        ///     A fronte di problemi restituisce il valore di sistema.
        /// </summary>
        /// 
        /// <returns> la data e ora corrente</returns>
        /// 
        public static DateTime GetTimeFromInternet()
        {
            //Set the result to NOW to return a valid value in case the connection can't be established.
            var result = DateTime.Now;

            var szResponse = string.Empty;

            try
            {
                //Time Server: time.nist.gov   port: 13
                var tcpClient = new TcpClient("time.nist.gov", 13);

                // The time server sends a single line and closes the connection, so ReadToEnd
                // completes.
                using (var sr = new StreamReader(tcpClient.GetStream()))
                {
                    szResponse = sr.ReadToEnd();
                }

                // An empty reply or a refusal message falls back to the local clock.
                if (string.IsNullOrWhiteSpace(szResponse) || szResponse.Contains("denied"))
                    result = DateTime.Now;
                else
                {
                    // The reply starts with a newline and a 5-digit day number, so the date sits
                    // at positions 7..23. AssumeUniversal makes the parsed value come back as
                    // local time.
                    result = DateTime.ParseExact(szResponse.Substring(7, 17), "yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal);
                }
            }
            catch (Exception)
            {
                // Unreachable server, timeout or unexpected format all end here.
                result = DateTime.Now;
            }

            return result;
        }


		/// <summary>
		///     Risolve da una stringa di nome, oppure da un URL l'indirizzo ip corrispondente.
		/// </summary>
		/// 
		/// <param name="serverNameOrURL">Nome del server (es: google.com) oppure un URL (es : https://www.google.com/index</param>
		/// 
		/// <param name="resolvedIPAddress">indirizzo ip risultante da server name</param>
		/// 
		/// <returns><c>true</c> se la risoluzione non ha fallito</returns>
		/// 
		public static bool GetResolvedConnecionIPAddress ( string serverNameOrURL , out IPAddress resolvedIPAddress )
        {
            var result = false;
            IPAddress findedIPAddress = null;
			
            try
            {
                // A literal IP string is returned as parsed, with no DNS lookup.
                if (!IPAddress.TryParse(serverNameOrURL, out findedIPAddress))
                {
                    if (serverNameOrURL == "myPrimaryIP")
                    {
                        // Chooses the first non-loopback IPv4 address of this machine.
                        findedIPAddress =
                            Dns.GetHostEntry(Dns.GetHostName())
                          .AddressList.Where(x => !(IPAddress.IsLoopback(x)))
                          .Where(x => x.AddressFamily == AddressFamily.InterNetwork)
                          .FirstOrDefault();
                        result = true;
                    }
                    else
                    {
                        var ipHostInfo = Dns.GetHostEntry(serverNameOrURL);

                        if (ipHostInfo != null && ipHostInfo.AddressList != null &&
                            ipHostInfo.AddressList.Length > 0)
                        {
                            // A single address is taken whatever its family. With several, only
                            // the first IPv4 one is taken, and none gives false.
                            if (ipHostInfo.AddressList.Length == 1)
                            {
                                findedIPAddress = ipHostInfo.AddressList[0];
                                result = true;
                            }
                            else
                            {
                                foreach (
                                    var var in
                                    ipHostInfo.AddressList.Where(
                                        var => var.AddressFamily == AddressFamily.InterNetwork))
                                {
                                    findedIPAddress = var;
                                    result = true;
                                    break;
                                }
                            }
                        }
                    };
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                // Any resolution error gives false and a null address.
                result = false;
                findedIPAddress = null;
            }
            finally
            {
                // The finally block assigns the out parameter on every path, including exceptions.
                resolvedIPAddress = findedIPAddress;
            }

            return result;
        }
    }
}
