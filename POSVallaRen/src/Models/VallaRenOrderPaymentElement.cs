/*
 * Builds the payment line of an outgoing order message. Callers set the card, authorization,
 * amount, tip and wallet values as strings. Format passes them to SusMessageElementBuilder in a
 * fixed order and puts the !PAYMENT tag in front of the built fields.
 */
using POS.VallaRen.Services;

namespace POS.VallaRen.Models
{
    public class VallaRenOrderPaymentElement : ISusMessageElement
    {
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string CardVendor { get; set; }
        public string CCExpiration { get; set; }
        public string CCZip { get; set; }
        public string PaymentData { get; set; }
        public string EncryptType { get; set; }
        public string Authorized { get; set; }
        public string AuthCode { get; set; }
        public string TransDate { get; set; }
        public string TransTime { get; set; }
        public string Amount { get; set; }
        public string TransID { get; set; }
        public string AvailBalance { get; set; }
        public string Tip { get; set; }
        public string WalletPaymentType { get; set; }

        /// <summary>
        /// Returns one line whose field order follows the AddField calls, so reordering those calls
        /// changes the message that is sent. Each property goes to the builder unchanged.
        /// </summary>
        public string Format()
        {
            var element = new SusMessageElementBuilder()
                .AddField("CardNumber", CardNumber)
                .AddField("CardType", CardType)
                .AddField("CardVendor", CardVendor)
                .AddField("CCExpiration", CCExpiration)
                .AddField("CCZip", CCZip)
                .AddField("PaymentData", PaymentData)
                .AddField("EncryptType", EncryptType)
                .AddField("Authorized", Authorized)
                .AddField("AuthCode", AuthCode)
                .AddField("TransDate", TransDate)
                .AddField("TransTime", TransTime)
                .AddField("Amount", Amount)
                .AddField("TransID", TransID)
                .AddField("AvailBalance", AvailBalance)
                .AddField("Tip", Tip)
                .AddField("WalletPaymentType", WalletPaymentType);

            // The tag and the pipe mark the element type ahead of its fields, in the same form
            // that the order item element uses with !ITEM.
            return $"!PAYMENT|{element.Build()}";
        }
    }
}
