using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Network;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Intel.DSA.CommonCore.Controllers.Network
{
    /// <summary>
    /// Sends telemetry requests with the user agent that was set first.
    /// </summary>
    public class TelemetryNetworkController
    {
        private static readonly HttpClient _httpClient = new HttpClient();

        private readonly ILogging _logging;
        private readonly object _userAgentLock = new object();
        private UserAgent _userAgent;

        public TelemetryNetworkController(ILogging logging)
        {
            _logging = logging;
        }

        /// <summary>
        /// Only the first agent is kept; a later call returns false and changes nothing.
        /// </summary>
        public bool SetUserAgent(UserAgent userAgent)
        {
            lock (_userAgentLock)
            {
                if (_userAgent != null)
                {
                    return false;
                }

                _userAgent = userAgent;
                return true;
            }
        }

        public UserAgent GetUserAgent()
        {
            return _userAgent;
        }

        /// <summary>
        /// Returns whether the response status was a success.
        /// </summary>
        public async Task<bool> SendGetRequest(Uri requestUri)
        {
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, requestUri))
            {
                if (_userAgent != null)
                {
                    request.Headers.TryAddWithoutValidation("User-Agent", _userAgent.ToString());
                }

                using (HttpResponseMessage response = await _httpClient.SendAsync(request))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        _logging.TraceWarning($"Telemetry request answered {(int)response.StatusCode}", GetType());
                    }

                    return response.IsSuccessStatusCode;
                }
            }
        }
    }
}
