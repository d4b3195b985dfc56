/*
 * Adds nothing to BaseApiSettings and gives this client a distinct options type to bind.
 */
using AD.Package.Utility.Microservice;
using Microsoft.Extensions.Configuration;

namespace PELVARA.Api.Client
{
    public class ApiSettings : BaseApiSettings
    {
        public ApiSettings() : base()
        {
        }
    }
}
