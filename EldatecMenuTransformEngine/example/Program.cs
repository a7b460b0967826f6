// Example for the menu transform engine (EldatecMenuTransformEngine) and the order transform engine
// (EldatecOrderTransformEngine):
// runs workflow.json over menu.json, prints each rule's action result and the transformed menu,
// then finds the root item of an order built from the transformed menu.
using System.Text.Json;
using Eldatec.MenuTransformEngine;
using Eldatec.OrderTransformEngine;
using Newtonsoft.Json.Linq;

var dir = AppContext.BaseDirectory;
var menuPath = args.Length > 0 ? args[0] : Path.Combine(dir, "menu.json");
var workflowPath = args.Length > 1 ? args[1] : Path.Combine(dir, "workflow.json");
var json = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
var line = new JsonSerializerOptions { IncludeFields = true };

var menu = JsonSerializer.Deserialize<MenuDomainModel>(File.ReadAllText(menuPath), json)!;
var transformer = new EldatecMenuTransformer(menu, new EldatecMenuTransformerConfig(File.ReadAllText(workflowPath)));

foreach (var result in await transformer.RunTransformRules("MenuTransform"))
{
    var action = result.ActionResult;
    Console.WriteLine($"{result.Rule.RuleName}: {(action?.Exception != null ? "error " + action.Exception.Message : JsonSerializer.Serialize(action?.Output, line))}");
}

var transformed = transformer.GetTransformedMenu();
Console.WriteLine("Transformed menu:");
Console.WriteLine(JsonSerializer.Serialize(transformed, json));

// An order line carries its menu item's transform metadata as JSON (as the kiosk OrderItem's transformRulesMetadata does).
OrderLine Line(string id, params OrderLine[] modifiers)
{
    var item = transformed.VirtualMenuItems.Concat(transformed.MenuItems).First(i => i.Id == id);
    return new OrderLine { ItemId = id, Quantity = 1, TransformRulesMetadata = JObject.Parse(JsonSerializer.Serialize(item.TransformRulesMetadata)), Modifiers = modifiers.ToList<IOrderSubmissionItemEntityDomainModel>() };
}

var order = Line("burger-meal", Line("burger-sized", Line("large")), Line("cola"));
Console.WriteLine($"Order root item: {OrderUtils.FindRoot(order)?.ItemId ?? "(none)"}");

class OrderLine : IOrderSubmissionItemEntityDomainModel
{
    public string ItemId { get; set; }
    public dynamic? TransformRulesMetadata { get; set; }
    public List<IOrderSubmissionItemEntityDomainModel> Modifiers { get; set; } = new();
    public int Quantity { get; set; }
}
