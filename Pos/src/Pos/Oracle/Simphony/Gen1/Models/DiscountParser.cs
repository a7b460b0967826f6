/*
 * Turns a deserialized discount root into options by copying each discount's ObjectNumber and
 * Name.StringText, in source order. Discounts come out as TenderOption, the same type the tender
 * and service-charge parsers return.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models
{
    public class DiscountParser
    {
        private readonly DbDiscountRoot root;

        public DiscountParser(DbDiscountRoot root)
        {
            this.root = root;
        }

        public List<Pos.Sdk.Protos.TenderOption> Parse()
        {
            var discountRoot = new List<Pos.Sdk.Protos.TenderOption>();
            foreach (var item in root.DbDiscounts)
            {
                // Nothing is filtered here, unlike TenderParser. A discount with no Name element
                // fails with NullReferenceException when StringText is read.
                discountRoot.Add(new Pos.Sdk.Protos.TenderOption
                {
                    Id = item.ObjectNumber,
                    Name = item.Name.StringText
                });
            }
            return discountRoot;
        }
    }
}
