/*
 * SimphonyExtension is a bag of string fields for extension data. Data is kept as a string beside
 * its DataType, and Options starts null.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class SimphonyExtension
    {

        public string DisplayName { get; set; }
        public string AppName { get; set; }
        public string DataName { get; set; }
        public string DataType { get; set; }
        public string Data { get; set; }
        public List<string> Options { get; set; }
    }
}
