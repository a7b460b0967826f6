/*
 * Carries customer details for an order request. Id, Email and ExternalIds are untyped objects,
 * while the name and phone fields are strings.
 */
namespace Pos.NCR.InStore.Core.Models
{
    public class Customer
    {
        public string Name { get; set; } = "null";
        public object Email { get; set; }
        public object[] ExternalIds { get; set; }
        public string FirstName { get; set; }
        public object Id { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string PhoneExtension { get; set; }
    }
}
