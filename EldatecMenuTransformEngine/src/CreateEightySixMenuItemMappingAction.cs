/*
 * Rule action that evaluates two expressions from the action context, ActualMenuItemId and
 * VirtualMenuItemId, against the rule parameters. It records the resulting pair in the shared
 * MenuContext through AddEightySixMenuItemMapping and returns the pair as a named tuple.
 */
using Eldatec.RuleEngineUtils;
using RulesEngine;
using RulesEngine.Actions;
using RulesEngine.ExpressionBuilders;
using RulesEngine.Extensions;
using RulesEngine.Models;

namespace Eldatec.MenuTransformEngine;

public class CreateEightySixMenuItemMappingAction : ActionBase
{
    private readonly MenuContext _menuContext;
    private readonly RulesEngine.RulesEngine _ruleEngine;
    private readonly RuleExpressionParser _ruleExpressionParser;

    public CreateEightySixMenuItemMappingAction(RulesEngine.RulesEngine ruleEngine,
        RuleExpressionParser ruleExpressionParser, MenuContext menuContext)
    {
        _menuContext = menuContext;
        _ruleEngine = ruleEngine;
        _ruleExpressionParser = ruleExpressionParser;
    }

    public override ValueTask<object> Run(ActionContext context, RuleParameter[] ruleParameters)
    {
        var actualMenuItemIdExpression = context.GetContext<string>("ActualMenuItemId");
        // Both expressions are required, so a missing context entry stops the action before
        // anything is evaluated or recorded.
        if (actualMenuItemIdExpression == null) throw new Exception("ActualMenuItemId Expression cannot be null");

        string actualMenuItemId;
        try
        {
            // The result is evaluated as object and then cast with as, so a result that is not a
            // string becomes null instead of failing. Any evaluation error is rethrown with the
            // original as its inner exception.
            actualMenuItemId = _ruleExpressionParser.Evaluate<object>(actualMenuItemIdExpression, ruleParameters) as string;
        }
        catch (Exception ex)
        {
            throw new Exception("Unable to parse string value for ActualMenuItemId", ex);
        }

        var virtualIdToCreateExpression = context.GetContext<string>("VirtualMenuItemId");
        if (virtualIdToCreateExpression == null) throw new Exception("virtualMenuItemId Expression cannot be null");

        string virtualMenuItemId;
        try
        {
            virtualMenuItemId = _ruleExpressionParser.Evaluate<string>(virtualIdToCreateExpression, ruleParameters);
        }
        catch (Exception ex)
        {
            throw new Exception("Unable to parse string value for virtualMenuItemId", ex);
        }

        var value = (ActualMenuItemId: actualMenuItemId, VirtualMenuItemId: virtualMenuItemId);
        // The mapping is recorded only after both values evaluate, so a failure on either leaves
        // the context unchanged.
        _menuContext.AddEightySixMenuItemMapping(actualMenuItemId, virtualMenuItemId);

        return new ValueTask<object>(value);
    }
}
