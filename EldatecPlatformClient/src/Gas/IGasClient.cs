/*
 * Contract for item survey summaries over a start and end date given as strings, optionally
 * narrowed to one organization.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gas;

namespace Eldatec.Platform.Client.Gas;

public interface IGasClient
{
    Task<Result<ItemSentimentSurveySummaryRes>> GetItemSurveyByDateSummary(string startDate, string endDate);
    Task<Result<ItemSentimentSurveySummaryRes>> GetItemSurveyByOrganizationSummary(string organizationId, string startDate, string endDate);
}
