/*
 * Supplies order metadata: a 32-character uppercase hex GUID without hyphens, plus the local date
 * (yyyyMMdd) and 24-hour time (HHmm).
 */
namespace POS.VallaRen.Services;

using System;

public class SusOrderMetadataService : ISusOrderMetadataService
{
  public string CreateTicketGuid()
  {
    return Guid.NewGuid().ToString("N").ToUpper();
  }

  public string GetOrderDate()
  {
    return DateTime.Now.ToString("yyyyMMdd");
  }

  public string GetOrderTime()
  {
    return DateTime.Now.ToString("HHmm");
  }
}
