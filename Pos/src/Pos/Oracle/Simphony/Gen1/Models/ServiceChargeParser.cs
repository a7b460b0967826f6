/*
 * Copies each deserialized service charge's ObjectNumber and Name.StringText into a new
 * TenderOption list, in source order. It mirrors DiscountParser, and the two return the same type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models
{
    public class ServiceChargeParser
    {
        private readonly DbServiceChargeRoot root;

        public ServiceChargeParser(DbServiceChargeRoot root)
        {
            this.root = root;
        }

        public List<Pos.Sdk.Protos.TenderOption> Parse()
        {

            var servicecharges = new List<Pos.Sdk.Protos.TenderOption>();
            foreach (var item in root.DbServiceCharges)
            {
                // Every entry is added, including any whose ObjectNumber is null. A missing Name
                // throws NullReferenceException on StringText.
                servicecharges.Add(new Pos.Sdk.Protos.TenderOption
                {
                    Id = item.ObjectNumber,
                    Name = item.Name.StringText
                });
            }
            return servicecharges;
        }
    }
}
