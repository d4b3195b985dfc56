/*
 * Static retry counter, limit and flag, shared by all instances and starting at zero or false.
 */
using System.Windows.Forms;

internal sealed class RetryState
{
    static int retryCount;

    static bool retrying;

    static int retryLimit;

    public RetryState()
    {
    }
}
