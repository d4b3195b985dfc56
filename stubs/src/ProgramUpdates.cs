// Stub (not part of the program): the update address of the program (its settings' UpdateAddress):
// GET /program/newest-version answers, as plain text, the newest of the program's releases that
// stubsettings.json lists under Releases (by version number); 404 when it lists none.
using System;
using System.Linq;
using System.Text;

namespace Stubs.PartLibrary
{
    public class ProgramUpdates
    {
        public ProgramUpdates(StubServer server, StubSettings settings)
        {
            server.Map("GET", "/program/newest-version", request =>
            {
                var newest = settings.Releases.OrderByDescending(release => new Version(release)).FirstOrDefault();
                return newest == null
                    ? Reply.Error(404, "NotFoundError", "No release")
                    : new Reply { ContentType = "text/plain", Body = Encoding.UTF8.GetBytes(newest + "\r\n") };
            }, needsToken: false);
        }
    }
}
