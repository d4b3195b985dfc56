/*
 * Lists the status and request-date choices that a VLS search can filter by.
 */
namespace PELVARA.Api.Client.Models.VLS
{
    public enum StatusFilter
    {
        All,
        New,
        Open,
        Closed
    }

    public enum DateFilter
    {
        TodaySince12,
        Last4Weeks
    }
}
