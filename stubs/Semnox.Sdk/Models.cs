// Stands for the Semnox.Sdk.Models DTOs of the Semnox card-system SDK (not served): only the
// members PosEvraVikCoreProxyIntegration uses.
namespace Semnox.Sdk.Models
{
    public class AdjustmentDTO
    {
        public string Type { get; set; }
        public string ProductName { get; set; }
        public int ProductId { get; set; }
        public string ProductReference { get; set; }
        public int Quantity { get; set; }
        public string CardNumber { get; set; }
    }

    public class OperatorDTO
    {
        public string LoginId { get; set; }
        public int SiteId { get; set; }
        public string PosMachine { get; set; }
    }

    public class PaymentDTO
    {
        public string Type { get; set; }
        public decimal Amount { get; set; }
        public int PaymentId { get; set; }
        public string PaymentDate { get; set; }
        public string Remarks { get; set; }
    }

    public class SemnoxTransaction
    {
        public string Type { get; set; }
        public string TransactionTime { get; set; }
        public string LoyaltyCardNumber { get; set; }
        public OperatorDTO Operators { get; set; }
        public List<PaymentDTO> Payments { get; set; }
        public List<AdjustmentDTO> Adjustments { get; set; }
        public int Id { get; set; }
        public List<object> TaxRates { get; set; }
        public List<object> Discounts { get; set; }
        public decimal NetAmount { get; set; }
        public string ExternalReference { get; set; }
        public string ReferenceId { get; set; }
    }

    /// <summary>
    /// A transaction as the card system returns it once created and priced.
    /// </summary>
    public class TransactionDTO
    {
        public int? Id { get; set; }
        public decimal? NetAmount { get; set; }
    }

    public class ProductDTO
    {
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public string ExternalSystemReference { get; set; }
    }

    public class CardBalanceDTO
    {
        public int CardId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string TagNumber { get; set; }
        public decimal TotalCreditPlusBalance { get; set; }
        public decimal TotalTimeBalance { get; set; }
        public decimal TotalCreditsBalance { get; set; }
    }
}
