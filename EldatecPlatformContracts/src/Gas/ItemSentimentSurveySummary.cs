/*
 * Per-item sentiment survey summaries: a wrapper holds the rows, each giving bad, medium and good
 * counts, a response percentage and an average rating for one item.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Gas
{
 public record   ItemSentimentSurveySummaryRes
    {
        public List<ItemSentimentSurveySummary> result { get; set; }

        /// <summary>
        /// Starts the list empty, so callers get an empty list rather than null until rows are
        /// added.
        /// </summary>
        public ItemSentimentSurveySummaryRes()
        {
            this.result = new List<ItemSentimentSurveySummary>();
        }
    

    }
    public class ItemSentimentSurveySummary
    {
        public int ResponseCount {  get; set; }
        public decimal ResponsePercentage { get; set; }
        public decimal AverageRating { get; set; }
        public int BadCount { get;set; }
        public int MediumCount { get; set; }
        public int GoodCount { get; set; }
        public string ItemId { get; set; } = string.Empty;
        public string OrganizationId { get; set; } = string.Empty;
    }
}
