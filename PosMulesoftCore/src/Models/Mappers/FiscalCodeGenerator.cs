/*
 * Builds a fiscal code string for an order from a store id, order number and order date, plus an
 * order type in one mode. GenerateFiscalCode is the entry point: it picks the Harmony layout or
 * the older check-digit layout and returns that method's result unchanged. Both layouts reduce the
 * store id and the order number to exactly four characters each in the same way, so the two codes
 * share a four-character store prefix.
 */
using System;

namespace Pos.Mulesoft.Core.Models.Mappers
{
    internal class FiscalCodeGenerator
    {
        /// <summary>
        /// The mode test ignores case, so "harmony" and "HARMONY" both choose the Harmony layout.
        /// Any other value, null included, falls through to the pre-Harmony layout. Only that
        /// layout uses orderType.
        /// </summary>
        public static string GenerateFiscalCode(string fiscalCodeMode,string receiptStoreId,int orderType,int orderNumber,DateTime orderDate)
        {
            if (string.Equals(fiscalCodeMode, "Harmony", StringComparison.OrdinalIgnoreCase))
            {
                return GenerateHarmonyFiscalCode(receiptStoreId, orderNumber, orderDate);
            }
            else
            {
                return GeneratePreHarmonyFiscalCode(receiptStoreId,orderType,orderNumber,orderDate);
            }

        }

        /// <summary>
        /// Concatenates the store part, a literal "0000", the date and the counter. For store
        /// "1234", order 56 and 5 Jan 2025 the result is "12340000202501050056". A short store id
        /// such as "12" is left-padded to "0012".
        /// </summary>
        private static string GenerateHarmonyFiscalCode(string receiptStoreId, int orderNumber, DateTime orderDate)
        {
            
                // Step 1: Last 4 digits of StoreId
                string storeIdStr = receiptStoreId.Length >= 4
                    ? receiptStoreId.Substring(receiptStoreId.Length - 4)
                    : receiptStoreId.PadLeft(4, '0');

                // Step 2: Order date as yyyyMMdd
                string dateStr = orderDate.ToString("yyyyMMdd"); // 20250602

        // Step 3: Order number last 4 digits
        string orderNumberStr = orderNumber.ToString("D4");
                // "D4" only pads to at least four digits and never truncates, so the last four are
                // cut here. Order 123456 becomes "3456".
                orderNumberStr = orderNumberStr.Substring(orderNumberStr.Length - 4);

                // Step 4: Final Harmony code: StoreIdLast4 + "0000" + YYYYMMDD + OrderNumberLast4
                return $"{storeIdStr}{"0000"}{dateStr}{orderNumberStr}";
            

        }

        /// <summary>
        /// Layout is store(4) + orderType + counter(4) + year(2) + day-of-year(3) + check(2), which
        /// is 16 characters when orderType has one digit.
        /// </summary>
        private static string GeneratePreHarmonyFiscalCode(string receiptStoreId, int orderType, int orderNumber, DateTime orderDate)
        {
            string storeIdStr = receiptStoreId.Length >= 4
                ? receiptStoreId.Substring(receiptStoreId.Length - 4)
                : receiptStoreId.PadLeft(4, '0');
            // Each character is read as a digit by subtracting '0'.
            int store_1 = storeIdStr[0] - '0';
            int store_2 = storeIdStr[1] - '0';
            int store_3 = storeIdStr[2] - '0';
            int store_4 = storeIdStr[3] - '0';

            int order_1 = orderType; // orderType is a single digit

            string orderNumberStr = orderNumber.ToString("D4");
            orderNumberStr = orderNumberStr.Substring(orderNumberStr.Length - 4);
            int counter_1 = orderNumberStr[0] - '0';
            int counter_2 = orderNumberStr[1] - '0';
            int counter_3 = orderNumberStr[2] - '0';
            int counter_4 = orderNumberStr[3] - '0';

            // The year modulo 100 and the day of year are zero-padded to 2 and 3 digits, so 2024
            // gives "24" and day 5 gives "005".
            int year = orderDate.Year % 100;             // Last 2 digits of year
            int doy = orderDate.DayOfYear;               // Day of year (1-365/366)

            string year2 = year.ToString("D2"); // 24 => "24"
            int year_1 = year2[0] - '0';
            int year_2 = year2[1] - '0';

            // Break into 3 digits: e.g. 168 => [1][6][8]
            string dateStr = doy.ToString("D3");
            int date_1 = dateStr[0] - '0';
            int date_2 = dateStr[1] - '0';
            int date_3 = dateStr[2] - '0';

           
           


            // Check algorithm
            int sum =
                (store_1 + counter_3) * 9 + // F_51
                (store_2 + counter_4) * 8 + // F_61
                (store_3 + year_1) * 7 + // F_71
                (store_4 + year_2) * 6 + // F_81
                (order_1 + date_1) * 5 + // F_91
                (counter_1 + date_2) * 4 + // F_101
                (counter_2 + date_3) * 3; // F_111

            // The check keeps only the last two digits of the weighted sum. Take store "1234",
            // type 1, order 56 and 16 Jun 2024, which is day 168. That gives 54+64+35+48+10+24+24
            // = 259, so the check is "59".
            int rest = sum % 100;

            string checkStr = rest.ToString("D2");

            

            // For the example above the result is "1234100562416859".
            return $"{storeIdStr}{order_1}{orderNumberStr}{year2}{dateStr}{checkStr}";
        }
        
    }
    }
