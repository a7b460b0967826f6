/*
 * Rule action that creates a virtual menu item together with one new modifier group and links the
 * item to that group. It first evaluates every expression from the action context against the rule
 * parameters. It then adds the group, followed by the item, to the shared MenuContext and returns
 * the new item. The group and the item share the evaluated Name.
 */
using System.Dynamic;
using RulesEngine.Actions;
using RulesEngine.ExpressionBuilders;
using RulesEngine.Extensions;
using RulesEngine.Models;

namespace Eldatec.MenuTransformEngine;

public class VirtualCreateMenuItemWithModifierGroup : ActionBase
{
    private readonly MenuContext _menuContext;
    private readonly RulesEngine.RulesEngine _ruleEngine;
    private readonly RuleExpressionParser _ruleExpressionParser;

    public VirtualCreateMenuItemWithModifierGroup(RulesEngine.RulesEngine ruleEngine,
        RuleExpressionParser ruleExpressionParser, MenuContext menuContext)
    {
        _menuContext = menuContext;
        _ruleEngine = ruleEngine;
        _ruleExpressionParser = ruleExpressionParser;
    }

    public override async ValueTask<object> Run(ActionContext context, RuleParameter[] ruleParameters)
    {
        var parsedMgId = _ruleExpressionParser.Evaluate<string>(context.GetContext<string>("ModifierGroupId"),
            ruleParameters);
        var parsedMenuItemId =
            _ruleExpressionParser.Evaluate<string>(context.GetContext<string>("MenuItemId"), ruleParameters);

        var parsedMenuItemName =
            _ruleExpressionParser.Evaluate<string>(context.GetContext<string>("Name"), ruleParameters);

        var parsedIsModifier =
            _ruleExpressionParser.Evaluate<bool>(context.GetContext<string>("IsModifier"), ruleParameters);

        // Each tag is its own expression and is evaluated separately. Both tag lists are taken
        // straight from the context, with no fallback for a missing entry.
        var modifierGroupTags = context
            .GetContext<List<string>>("ModifierGroupTags")
            .Select(tag => _ruleExpressionParser.Evaluate<string>(tag, ruleParameters))
            .ToList();

        var menuItemTags = context
            .GetContext<List<string>>("MenuItemTags")
            .Select(tag => _ruleExpressionParser.Evaluate<string>(tag, ruleParameters))
            .ToList();

        var parsedModifierList = new List<ModifierDomainModel>();
        // Modifiers is optional; without it, the new group is created with an empty modifier list.
        if (context.TryGetContext("Modifiers", out List<string> modifiersList))
            foreach (var modifierString in modifiersList)
            {
                var parsedModifier =
                    _ruleExpressionParser.Evaluate<ModifierDomainModel>(modifierString, ruleParameters);
                parsedModifierList.Add(parsedModifier);
            }

        var transformMetadata = new ExpandoObject();

        // Optional map from metadata key to expression. Each value is evaluated and stored under
        // its key, so {"Source": "input.Id"} gives a metadata object whose Source is that
        // evaluated id.
        if (context.TryGetContext("TransformMetadata", out Dictionary<string, string> transformMetadataMap))

            foreach (var kvp in transformMetadataMap)
            {
                var evaluateTransformMetadata =
                    _ruleExpressionParser.Evaluate<object>(kvp.Value, ruleParameters);

                transformMetadata.TryAdd(kvp.Key, evaluateTransformMetadata);
            }


        var modifierGroupToInsert = new ModifierGroupDomainModel
        {
            Id = parsedMgId,
            Name = parsedMenuItemName,
            Modifiers = parsedModifierList,
            Tags = modifierGroupTags
        };
        // All evaluation happens before this point, so a failing expression adds nothing. The
        // group goes in before the item that references its id.
        _menuContext.AddModifierGroup(modifierGroupToInsert);

        var menuItemToInsert = new MenuItemDomainModel
        {
            Id = parsedMenuItemId,
            Name = parsedMenuItemName,
            ModifierGroupIds = new List<string> { parsedMgId },
            Tags = menuItemTags,
            IsModifier = parsedIsModifier,
            TransformRulesMetadata = transformMetadata
        };
        _menuContext.AddMenuItem(menuItemToInsert);

        return menuItemToInsert;
    }
}
