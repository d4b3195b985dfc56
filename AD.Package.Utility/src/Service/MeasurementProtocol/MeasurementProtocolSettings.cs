/*
 * Values that PostAsync adds to each post, bound from configuration by
 * AddMeasurementProtocolServices.
 */
namespace AD.Package.Utility.Service.MeasurementProtocol;

public class MeasurementProtocolSettings
{
    public string TargetUrl { get; set; }
    public string TagManagerID { get; set; }
    public string Version { get; set; }
    public string AppType { get; set; }
}
