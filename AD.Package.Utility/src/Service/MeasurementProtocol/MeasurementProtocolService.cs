/*
 * Adds the Version, TagManagerID and AppType settings under the keys v, tid and cd2, then posts
 * the parameters form-encoded to the configured TargetUrl. It returns the response body as text.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace AD.Package.Utility.Service.MeasurementProtocol;

public class MeasurementProtocolService : IMeasurementProtocolService
{
    private readonly HttpClient m_Client;
    private readonly MeasurementProtocolSettings m_Settings;
    private readonly ILogger<MeasurementProtocolService> m_Logger;

    public MeasurementProtocolService(
        HttpClient client,
        IOptions<MeasurementProtocolSettings> settings,
        ILogger<MeasurementProtocolService> logger)
    {
        m_Client = client ?? throw new ArgumentNullException(nameof(client));
        m_Settings = settings?.Value ?? throw new ArgumentNullException(nameof(settings));
        m_Logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public async Task<string> PostAsync(Dictionary<string, string> postParams)
    {
        var targetURL = m_Settings.TargetUrl;
        // These Adds change the caller's dictionary and throw ArgumentException if v, tid or cd2
        // is already present, so a dictionary cannot be passed twice. They run outside the try, so
        // that exception reaches the caller.
        postParams.Add("v", m_Settings.Version);
        postParams.Add("tid", m_Settings.TagManagerID);
        postParams.Add("cd2", m_Settings.AppType);

        // post data to the target URL
        var content = new FormUrlEncodedContent(postParams);
        var returnContent = string.Empty;

        try
        {
            // The body is returned for any status code. Only a thrown exception, such as a network
            // failure, is logged, and then the result stays an empty string.
            var response = await m_Client.PostAsync(targetURL, content);
            returnContent = await response.Content.ReadAsStringAsync();
        }
        catch (Exception ex)
        {
            m_Logger.LogError(ex.Message, ex);
        }

        return returnContent;
    }
}
