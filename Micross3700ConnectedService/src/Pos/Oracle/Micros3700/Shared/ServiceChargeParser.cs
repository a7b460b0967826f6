/*
 * Turns Micros service charge definitions and tender media definitions into TenderOption entries;
 * Id is the object number as text, Name falls back to "" when null, and a null list yields an
 * empty sequence.
 */
using Pos.Sdk.Protos;

namespace Pos.Oracle.Micros3700.Shared
{
    public class ServiceChargeParser
    {
        public static IEnumerable<TenderOption> Parse(List<DsvcDef> dsvcDefs)
        {
            if (dsvcDefs == null)
            {
                return Enumerable.Empty<TenderOption>();
            }

            // Select is lazy, so the list is read when the result is enumerated, not here.
            return dsvcDefs.Select(t => new TenderOption() { Id = t.ObjNum.ToString(), Name = t.Name ?? string.Empty });
        }

        public class TenderMediaParser
        {
            public static IEnumerable<TenderOption> Parse(List<TmedDef> temedDefs)
            {
                if (temedDefs == null)
                {
                    return Enumerable.Empty<TenderOption>();
                }

                return temedDefs.Select(t => new TenderOption() { Id = t.ObjNum.ToString(), Name = t.Name ?? string.Empty });
            }
        }
    }
}
