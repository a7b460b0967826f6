/*
 * Links one combo and one menu item within a combo family, with a ComboFamilyMemberCase value
 * classifying the link.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuComboFamilyMemberDto
{
    [JsonPropertyName("menuComboId")] 
    public string? MenuComboId { get; set; }
    [JsonPropertyName("menuItemId")]
    public string? MenuItemId { get; set; }
    [JsonPropertyName("comboFamilyMemberCase")]
    public ComboFamilyMemberCase ComboFamilyMemberCase { get; set; }
}
