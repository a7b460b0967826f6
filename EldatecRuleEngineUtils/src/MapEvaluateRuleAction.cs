using System.Threading.Tasks;
using RulesEngine.Actions;
using RulesEngine.Models;
using System.Collections.Generic;
using System.Linq;
using System;
using RulesEngine.ExpressionBuilders;

namespace Eldatec.RuleEngineUtils {
    /// <summary>
    /// Custom action that runs one named rule of a workflow once per element of an evaluated list,
    /// passing each element as the "input" parameter, and returns one entry per element in input
    /// order.
    /// </summary>
    public class MapEvaluateRuleAction: ActionBase
    {
        private readonly RulesEngine.RulesEngine _ruleEngine;
        private readonly RuleExpressionParser _ruleExpressionParser;

        public MapEvaluateRuleAction(
            RulesEngine.RulesEngine ruleEngine, 
            RuleExpressionParser ruleExpressionParser
        )
        {
            _ruleEngine = ruleEngine;
            _ruleExpressionParser = ruleExpressionParser;
        }
        public override async ValueTask<object> Run(ActionContext context, RuleParameter[] ruleParameters)
        {
            // Get the name of the workflow to find it in the engine
            string workflowName = context.GetContext<string>("workflowName");

            // Get the name of the rule to find it in the engine
            string ruleName = context.GetContext<string>("ruleName");

            // Get the list of inputs to map and evaluate/fetch/get them (Required)
            string inputsStringExpression;
            IEnumerable<object> inputs = null;
            // Inputs are required; a missing "inputs" key leaves the list null and falls through
            // to the throw below.
            if (context.TryGetContext<string>("inputs", out inputsStringExpression)) {
                inputs = _ruleExpressionParser.Evaluate<IEnumerable<object>>(inputsStringExpression, ruleParameters);
            }

            if (inputs == null) {
                throw new Exception("Unable to parse inputs for mapping");
            }

            // Get all the rule parameters, filtering some out if specified (Optional)
            List<string> inputFilter;
            var actualRuleParams = new List<RuleParameter>(ruleParameters);
            if (context.TryGetContext<List<string>>("inputFilter", out inputFilter)) {
                // Filtering starts from the original parameters, so only names in the filter
                // survive; an empty filter list passes none on.
                actualRuleParams = ruleParameters.Where(c => inputFilter.Contains(c.Name)).ToList();
            }

            // Append additional scoped inputs/params for the mapped rule (i.e. config IDs, closure, etc)
            List<ScopedParam> additionalInputs;
            if (context.TryGetContext<List<ScopedParam>>("additionalInputs", out additionalInputs)) {
                foreach (ScopedParam scopedParam in additionalInputs) {
                    // Scoped expressions are evaluated once against the unfiltered parameters, so
                    // they can read values the filter removes, and every element sees the same
                    // value.
                    var scopedParamValue = _ruleExpressionParser.Evaluate<object>(scopedParam.Expression, ruleParameters);
                   actualRuleParams.Add(new RuleParameter(scopedParam.Name, scopedParamValue));
                }
            }

            // Evaluate the rule with a new "input" rule param
            var results = new List<object>();
            foreach (var input in inputs) {
                // Construct the new rule param set using the defined name of the inputs expression
                var ruleParams = new List<RuleParameter>(actualRuleParams);

                // This check repeats per element but depends only on the shared parameters, so it
                // either throws before the first rule runs or never does; an empty input list
                // skips it entirely.
                if (ruleParams.Exists(ruleParam => ruleParam.Name == "input")) {
                    throw new Exception("There is already an input param - please filter it out.");
                }

                // Note this could be anything, such as another object or task of objects
                ruleParams.Add(new RuleParameter("input", input));

                var result = await _ruleEngine.ExecuteActionWorkflowAsync(workflowName, ruleName, ruleParams.ToArray());
                // A null output stores the rule's exception instead, so the result list always has
                // one entry per input, which may be a null.
                if (result.Output != null) {
                    results.Add(result.Output);
                }
                else {
                    results.Add(result.Exception);
                }
            }

            return results;
        }
    }
}
