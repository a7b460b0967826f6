/*
 * Rule action that creates a virtual modifier group from expressions in the action context, adds
 * it to the shared MenuContext and returns it. Id, Name and Tags are evaluated against the rule
 * parameters, and the modifiers come from one of two context entries.
 */
using Eldatec.RuleEngineUtils;
using RulesEngine.Actions;
using RulesEngine.ExpressionBuilders;
using RulesEngine.Extensions;
using RulesEngine.Models;

namespace Eldatec.MenuTransformEngine;

public class VirtualModifierGroupRuleAction : ActionBase
{
    private readonly MenuContext _menuContext;
    private readonly RulesEngine.RulesEngine _ruleEngine;
    private readonly RuleExpressionParser _ruleExpressionParser;

    public VirtualModifierGroupRuleAction(RulesEngine.RulesEngine ruleEngine, RuleExpressionParser ruleExpressionParser, MenuContext menuContext)
    {
        _menuContext = menuContext;
        _ruleEngine = ruleEngine;
        _ruleExpressionParser = ruleExpressionParser;
    }

    public override async ValueTask<object> Run(ActionContext context, RuleParameter[] ruleParameters)
    {
        var id = _ruleExpressionParser.Evaluate<string>(context.GetContext<string>("Id"), ruleParameters);
        var name = _ruleExpressionParser.Evaluate<string>(context.GetContext<string>("Name"), ruleParameters);
        var tags = context
            .GetContext<List<string>>("Tags")
            .Select(tag => _ruleExpressionParser.Evaluate<string>(tag, ruleParameters))
            .ToList();

        var modifiers = new List<ModifierDomainModel>();
        // Modifiers, a list of expressions that each yield a modifier, takes precedence.
        // ModifierMenuItems is read only when Modifiers is absent, and with neither entry the
        // group has no modifiers.
        if (context.TryGetContext("Modifiers", out List<string> modifiersList))
        {
            foreach (var modifierString in modifiersList)
            {
                var modifier =
                    _ruleExpressionParser.Evaluate<ModifierDomainModel>(modifierString, ruleParameters);
                modifiers.Add(modifier);
            }
        }
        else if (context.TryGetContext("ModifierMenuItems", out string modifiersMenuItems))
            foreach (var item in _ruleExpressionParser.Evaluate<List<MenuItemDomainModel>>(modifiersMenuItems, ruleParameters))
                if (item != null)
                    modifiers.Add(new ModifierDomainModel
                    {
                        MenuItemId = item.Id,
                        Price = 0,
                        MaxQuantity = 1,
                    }) ;

        var modifierGroupToInsert = new ModifierGroupDomainModel { Id = id, Name = name, Modifiers = modifiers, Tags = tags };
        _menuContext.AddModifierGroup(modifierGroupToInsert);
        return modifierGroupToInsert;
    }
}
