/*
 * Builds a menu transformer from the example menu.json and workflow.json beside the test binaries,
 * runs its rule workflows, and checks each custom action's output and the menu it changes. Every
 * test calls NewTransformer, which reads and deserializes the files again, so menu changes made in
 * one test do not carry into another. Results are keyed by rule name, which ties the assertions to
 * the rule names in workflow.json.
 */
using System.Dynamic;
using System.Text.Json;
using Eldatec.MenuTransformEngine;
using Eldatec.RuleEngineUtils;
using RulesEngine.Models;

namespace CoreTests;

public class MenuTransformEngineTests
{
    private static EldatecMenuTransformer NewTransformer()
    {
        var dir = Path.Combine(AppContext.BaseDirectory, "example");
        // IncludeFields makes the serializer fill public fields of the menu model from menu.json
        // as well as its properties.
        var menu = JsonSerializer.Deserialize<MenuDomainModel>(File.ReadAllText(Path.Combine(dir, "menu.json")),
            new JsonSerializerOptions { IncludeFields = true })!;
        return new EldatecMenuTransformer(menu, new EldatecMenuTransformerConfig(File.ReadAllText(Path.Combine(dir, "workflow.json"))));
    }

    [Fact]
    public async Task Workflow_RunsEachCustomAction()
    {
        var transformer = NewTransformer();
        // ToDictionary throws on a repeated key, so every rule name in the workflow must be unique
        // for this line to succeed.
        var results = (await transformer.RunTransformRules("MenuTransform")).ToDictionary(r => r.Rule.RuleName, r => r.ActionResult);
        // This check runs first, so a failed action is reported by its exception rather than by a
        // later cast or null-reference failure on its Output.
        Assert.All(results.Values, r => Assert.Null(r.Exception));
        var menu = transformer.GetTransformedMenu();

        // VirtualModifierGroupRuleAction: a group of the modifier items the expression picked.
        var sizes = (ModifierGroupDomainModel)results["SizesGroup"].Output;
        Assert.Equal(new[] { "small", "large" }, sizes.Modifiers.Select(m => m.MenuItemId));
        Assert.Contains(sizes, menu.VirtualModifierGroups);

        // VirtualMenuItemRuleAction: a copy of "burger" pointing at the group found by tag; the source item is unchanged.
        var sized = (MenuItemDomainModel)results["SizedBurger"].Output;
        Assert.Equal(new[] { "vmg-sizes" }, sized.ModifierGroupIds);
        Assert.Equal("burger", RuleUtils.GetMetadataValue(sized.TransformRulesMetadata, "source"));
        Assert.Equal(new[] { "drinks" }, menu.MenuItems.Single(i => i.Id == "burger").ModifierGroupIds);

        // VirtualCreateMenuItemWithModifierGroup: the item and its own group holding the cola modifier.
        var meal = (MenuItemDomainModel)results["BurgerMeal"].Output;
        Assert.Equal(new[] { "vmg-meal" }, meal.ModifierGroupIds);
        var mealGroup = Assert.Single(menu.VirtualModifierGroups, g => g.Id == "vmg-meal");
        Assert.Equal("cola", Assert.Single(mealGroup.Modifiers).MenuItemId);
        Assert.Equal(new[] { "meal" }, mealGroup.Tags);

        // CreateEightySixMenuItemMappingAction
        Assert.Equal(new[] { "burger-sized" }, menu.EightySixMenuItemMapping["burger"]);

        // MapEvaluateWorkflowAction keeps the virtual items whose metadata flag holds; MapEvaluateRuleAction maps each item.
        Assert.Equal(new object[] { "burger-sized" }, (List<object>)results["RootItems"].Output);
        // Both map outputs are cast to List<object>, so the expected values are compared as object
        // arrays, element by element and in order.
        Assert.Equal(new object[] { "BURGER", "SALAD" }, (List<object>)results["MainsNames"].Output);
    }

    [Theory]
    [InlineData(true, "v1")]
    [InlineData(false, null)]
    public async Task Rule_SelectsByMetadata(bool isRoot, string? expected)
    {
        // ExpandoObject implements IDictionary<string, object?>, so TryAdd adds isRoot as a member
        // the rule can see on the item's metadata.
        var item = new MenuItemDomainModel { Id = "v1", TransformRulesMetadata = new ExpandoObject() };
        item.TransformRulesMetadata.TryAdd("isRoot", isRoot);

        // Only the IsRoot rule of the RootFlag workflow runs here. The flag name is passed as its
        // own parameter. The output should be the item's Id when the flag is true and null when it
        // is false.
        var result = await NewTransformer().RunTransformRule("RootFlag", "IsRoot",
            new List<RuleParameter> { new("input", item), new("flag", "isRoot") });

        Assert.Equal(expected, result.Output);
    }

    [Fact]
    public async Task MapAction_RejectsAnInputParameterUnlessFiltered()
    {
        // The caller supplies its own input parameter. RootItems still succeeds, while MainsNames
        // fails with an error saying input is already an input param.
        var results = await NewTransformer().RunTransformRules("MenuTransform", new List<RuleParameter> { new("input", "x") });

        Assert.Null(results.Single(r => r.Rule.RuleName == "RootItems").ActionResult.Exception);
        Assert.Contains("already an input param", results.Single(r => r.Rule.RuleName == "MainsNames").ActionResult.Exception.Message);
    }

    [Fact]
    public void Config_RejectsNullWorkflowCollection()
    {
        // The JSON literal null deserializes to a null workflow collection, which the constructor
        // refuses. Assert.Throws<Exception> passes only for that exact type, not a subclass.
        Assert.Equal("Invalid workflow configuration object", Assert.Throws<Exception>(() => new EldatecMenuTransformerConfig("null")).Message);
    }
}
