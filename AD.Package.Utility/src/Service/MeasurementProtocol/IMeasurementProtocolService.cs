using System.Collections.Generic;
using System.Threading.Tasks;

namespace AD.Package.Utility.Service.MeasurementProtocol;

public interface IMeasurementProtocolService
{
    /// <summary>
    /// Posts the fields as a form to the configured target and returns the reply body.
    /// </summary>
    Task<string> PostAsync(Dictionary<string, string> postParams);
}
