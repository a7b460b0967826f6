using System.Threading.Tasks;
using RulesEngine.Actions;
using RulesEngine.Models;
using System.Collections.Generic;
using System.Linq;
using System;
using RulesEngine;
using RulesEngine.ExpressionBuilders;

namespace Eldatec.RuleEngineUtils {
    /// <summary>
    /// Custom action that runs every rule of a workflow once per element of an evaluated list,
    /// stopping on the first rule that reports an exception message.
    /// </summary>
    public class MapEvaluateWorkflowAction: ActionBase
    {
        private readonly RulesEngine.RulesEngine _ruleEngine;
        private readonly RuleExpressionParser _ruleExpressionParser;

        public MapEvaluateWorkflowAction(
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

            // Get the list of inputs to map and evaluate/fetch/get them (Required)
            string inputsStringExpression;
            IEnumerable<object> inputs = null;
            if (context.TryGetContext<string>("inputs", out inputsStringExpression)) {
                // If the expression does not yield an enumerable, it is evaluated a second time as
                // a plain object only to show the actual value in the error.
                try {
                    inputs = _ruleExpressionParser.Evaluate<IEnumerable<object>>(inputsStringExpression, ruleParameters);
                }
                catch (Exception e) {
                    var actualInput = _ruleExpressionParser.Evaluate<object>(inputsStringExpression, ruleParameters);
                    throw new Exception($"Invalid enumerable input passed to MapEvaluateWorkflowAction. Expected list got {actualInput}", e);
                }
                
            }

            if (inputs == null) {
                throw new Exception("Unable to parse inputs for mapping");
            }

            // Get all the rule parameters, filtering some out if specified (Optional)
            List<string> inputFilter;
            var actualRuleParams = new List<RuleParameter>(ruleParameters);
            if (context.TryGetContext<List<string>>("inputFilter", out inputFilter)) {
                // Keeps only parameters named in the filter; names absent from the original
                // parameters are ignored.
                actualRuleParams = ruleParameters.Where(c => inputFilter.Contains(c.Name)).ToList();
            }

            // Append additional scoped inputs/params for the mapped rule (i.e. config IDs, closure, etc)
            List<ScopedParam> additionalInputs;
            if (context.TryGetContext<List<ScopedParam>>("additionalInputs", out additionalInputs)) {
                foreach (ScopedParam scopedParam in additionalInputs) {
                    // Evaluated against the unfiltered parameters, once for all elements.
                    var scopedParamValue = _ruleExpressionParser.Evaluate<object>(scopedParam.Expression, ruleParameters);
                   actualRuleParams.Add(new RuleParameter(scopedParam.Name, scopedParamValue));
                }
            }

            // Evaluate the rule with a new "input" rule param, and throw an exception on the first rule failure encountered
            var results = new List<object>();
            // Count() and ElementAt() re-enumerate the inputs on every pass, so a lazily evaluated
            // sequence is walked again for each element; i is the zero-based index named in
            // failure messages.
            for (var i = 0; i < inputs.Count(); i++) {
                // Construct the new rule param set using the defined name of the inputs expression
                var input = inputs.ElementAt(i);
                var ruleParams = new List<RuleParameter>(actualRuleParams);

                if (ruleParams.Exists(ruleParam => ruleParam.Name == "input")) {
                    throw new Exception("There is already an input param - please filter it out.");
                }

                // Note this could be anything, such as another object or task of objects
                ruleParams.Add(new RuleParameter("input", input));

                // Run the workflow, throwing if we get a rule result with a failure
                var ruleResults = await _ruleEngine.ExecuteAllRulesAsync(
                    workflowName,
                     ruleParams.ToArray()
                );

                // Any rule result with a non-empty exception message aborts the whole mapping and
                // names that rule and element index.
                var failedRuleResult = ruleResults.Find(x => !string.IsNullOrEmpty(x.ExceptionMessage));
                if (failedRuleResult != null) {
                    throw new Exception($"Failed in rule \"{failedRuleResult.Rule.RuleName}\" at element {i}: {failedRuleResult.ExceptionMessage}");
                }

                // Only the last rule's result is collected; elements whose last rule fails add
                // nothing, so result positions can drift from input positions. Last() throws if
                // the workflow returned no results.
                var workflowResult = ruleResults.Last();
                if (workflowResult.IsSuccess) {
                    results.Add(workflowResult.ActionResult.Output);
                }
            }

            return results;
        }
    }
}
