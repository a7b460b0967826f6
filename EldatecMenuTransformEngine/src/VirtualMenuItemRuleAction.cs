/*
 * Rule action that builds one virtual menu item from expressions in the action context and adds it
 * to the shared MenuContext. Id, Name, IsModifier and ModifierGroups must be present.
 * ItemToCopyFrom optionally supplies a base item whose listed fields are then overwritten. The
 * finished item is both inserted and returned.
 */
using System.Dynamic;
using RulesEngine.Actions;
using RulesEngine.ExpressionBuilders;
using RulesEngine.Extensions;
using RulesEngine.Models;

namespace Eldatec.MenuTransformEngine;

public class VirtualMenuItemRuleAction : ActionBase
{
    private readonly MenuContext _menuContext;
    private readonly RulesEngine.RulesEngine _ruleEngine;
    private readonly RuleExpressionParser _ruleExpressionParser;

    public VirtualMenuItemRuleAction(RulesEngine.RulesEngine ruleEngine, RuleExpressionParser ruleExpressionParser, MenuContext menuContext)
    {
        _menuContext = menuContext;
        _ruleEngine = ruleEngine;
        _ruleExpressionParser = ruleExpressionParser;
    }

    public override async ValueTask<object> Run(ActionContext context, RuleParameter[] ruleParameters)
    {
        var idExpression = context.GetContext<string>("Id");
        if (idExpression == null) throw new Exception("ID Expression cannot be null");

        var idFromValue = _ruleExpressionParser.Evaluate<string>(idExpression, ruleParameters);

        var nameExpression = context.GetContext<string>("Name");
        if (nameExpression == null) throw new Exception("ID Expression cannot be null");

        var nameFromValue = _ruleExpressionParser.Evaluate<string>(nameExpression, ruleParameters);

        var isModifierExpression = context.GetContext<string>("IsModifier");
        if (isModifierExpression == null) throw new Exception("IsModifier Expression cannot be null");

        var isModifierFromValue = _ruleExpressionParser.Evaluate<bool>(isModifierExpression, ruleParameters);

        var modifierGroupsExpression = context.GetContext<List<string>>("ModifierGroups");
        if (modifierGroupsExpression == null) throw new Exception("Modifier Groups expression cannot be null");

        // Each entry is an expression that yields a list of groups, and the lists are flattened to
        // ids in order; for example, lists [g1,g2] and [g3] give [g1,g2,g3]. The query is lazy, so
        // these expressions run only at the ToList below.
        var modifierGroupsFromValue = modifierGroupsExpression.SelectMany(groupList =>
                _ruleExpressionParser.Evaluate<List<ModifierGroupDomainModel>>(groupList, ruleParameters))
            .Select(x => x.Id);

        MenuItemDomainModel itemToCopy = null;
        if (context.TryGetContext("ItemToCopyFrom", out string itemToCopyFromExpression))
            itemToCopy = new MenuItemDomainModel(_ruleExpressionParser.Evaluate<MenuItemDomainModel>(itemToCopyFromExpression, ruleParameters));

        var transformRuleMetdata = context.GetContext<Dictionary<string, string>>("TransformMetadata");
        var transformMetadataMap = new ExpandoObject();
        // TransformMetadata is read here without a presence check. Every entry is evaluated and
        // stored in an ExpandoObject under its key.
        foreach (var kvp in transformRuleMetdata)
        {
            var evaluateTransformMetadata =
                _ruleExpressionParser.Evaluate<object>(kvp.Value, ruleParameters);

            transformMetadataMap.TryAdd(kvp.Key, evaluateTransformMetadata);
        }

        var tags = context
            .GetContext<List<string>>("Tags")
            .Select(tag => _ruleExpressionParser.Evaluate<string>(tag, ruleParameters))
            .ToList();

        var menuItemToInsert = itemToCopy != null ? itemToCopy : new MenuItemDomainModel();

        menuItemToInsert.Id = idFromValue;
        menuItemToInsert.Name = nameFromValue;
        menuItemToInsert.Tags = tags;
        menuItemToInsert.TransformRulesMetadata = transformMetadataMap;
        menuItemToInsert.IsModifier = isModifierFromValue;
        // Materializing here runs the group expressions, so a failure in them happens before
        // AddMenuItem and nothing is inserted.
        menuItemToInsert.ModifierGroupIds = modifierGroupsFromValue.ToList();

        _menuContext.AddMenuItem(menuItemToInsert);

        return menuItemToInsert;
    }
}
