/*
 * Carries setting-location items in a list that starts empty, not null.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Prinolor;

public class GetEnabledSettingLocationsResult
{
	public List<GetEnabledSettingLocationItem> Items { get; set; } = new();
}
