/*
 * Runs rule workflows from the RulesEngine library against a menu. EldatecMenuTransformerConfig
 * turns workflow JSON into a list of workflows, which the transformer loads into one engine whose
 * settings register the menu types and custom actions. Each run passes the menu as "menuInput" and
 * the shared MenuContext as "menuContextInstance". The actions record virtual items, virtual
 * groups and 86 mappings in that context. GetTransformedMenu then joins those results with the
 * original lists.
 */
namespace Eldatec.MenuTransformEngine
{
    using Eldatec.RuleEngineUtils;
    using RulesEngine.ExpressionBuilders;
    using RulesEngine.Models;
    using System.Text.Json;

    public record EldatecMenuTransformerConfig
    {
        private readonly EldatecWorkflowCollection WorkflowCollection; 
        /// <summary>
        /// Throws if the JSON deserializes to null, for example the literal "null"; malformed JSON
        /// throws from JsonSerializer itself.
        /// </summary>
        public EldatecMenuTransformerConfig(string workflowJson)
        {
            // IncludeFields lets public fields as well as properties be filled, and
            // case-insensitive matching accepts keys such as "workflows" or "Workflows".
            var potentialWorkflow = JsonSerializer.Deserialize<EldatecWorkflowCollection>(workflowJson, new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true });
            if(potentialWorkflow == null)
            {
                throw new Exception("Invalid workflow configuration object");
            }
            WorkflowCollection = potentialWorkflow;
        }

        internal List<Workflow> GetWorkflows()
        {
            return WorkflowCollection.Workflows;
        }
    }

    public class EldatecMenuTransformer
    {
        private readonly MenuDomainModel _menu;
        private readonly MenuContext _menuContext;
        private readonly List<Workflow> _workflows;
        private RulesEngine.ExpressionBuilders.RuleExpressionParser? _parser;
        private RulesEngine.RulesEngine? _rulesEngine;

        public EldatecMenuTransformer(MenuDomainModel menu, EldatecMenuTransformerConfig config)
            :this(
                 menu,
                 config.GetWorkflows()
                 )
        {
        }

        public EldatecMenuTransformer(MenuDomainModel menu, List<Workflow> workflows)
        {
            _menu = menu;
            _menuContext = new MenuContext(menu);
            _workflows = workflows;


            // The custom types let rule expressions call the static helpers in MenuUtils and
            // RuleUtils. With exceptions not ignored and reported as error messages, a throwing
            // expression shows up in that rule's result instead of being dropped.
            var engineSettings = new ReSettings()
            {
                CustomTypes = new[] {
                    typeof(MenuContextModel),
                    typeof(MenuContext),
                    typeof(MenuCategory),
                    typeof(ModifierGroup),
                    typeof(MenuItem),
                    typeof(Modifier),
                    typeof(MenuCategoryDomainModel),
                    typeof(MenuItemDomainModel),
                    typeof(MenuDomainModel),
                    typeof(MenuUtils),
                    typeof(RuleUtils)
                },
                IgnoreException = false,
                EnableExceptionAsErrorMessage = true,
                CustomActions = new Dictionary<string, Func<RulesEngine.Actions.ActionBase>>()
                {
                    {
                        "VirtualMenuItemRuleAction",
                        () => new VirtualMenuItemRuleAction(_rulesEngine, _parser, _menuContext)
                    },
                    {
                        "VirtualModifierGroupRuleAction",
                        () => new VirtualModifierGroupRuleAction(_rulesEngine, _parser, _menuContext)
                    },
                    {
                        "VirtualCreateMenuItemWithModifierGroup",
                        () => new VirtualCreateMenuItemWithModifierGroup(_rulesEngine, _parser, _menuContext)
                    },
                    {
                        "CreateEightySixMenuItemMappingAction",
                        () => new CreateEightySixMenuItemMappingAction(_rulesEngine, _parser, _menuContext)
                    },
                    {
                        "MapEvaluateRuleAction",
                        () => new MapEvaluateRuleAction(_rulesEngine, _parser)
                    },
                    {
                        "MapEvaluateWorkflowAction",
                        () => new MapEvaluateWorkflowAction(_rulesEngine, _parser)
                    }
                }
            };

            // The parser and engine are assigned only after the settings exist. The action
            // factories above read _rulesEngine and _parser when they are invoked, not when the
            // lambdas are built, so an action created during a run gets these instances.
            _parser = new RuleExpressionParser(engineSettings);
            _rulesEngine = new RulesEngine.RulesEngine(_workflows.ToArray(), engineSettings);
        }

        /// <summary>
        /// Runs every rule in the named workflow with the extra parameters first and the two menu
        /// parameters after them. A supplied extraParams list is appended to in place, so the
        /// caller sees the two additions afterward.
        /// </summary>
        public async Task<List<RuleResultTree>> RunTransformRules(string workflow, List<RuleParameter>? extraParams = null)
        {
            var parameters = extraParams ?? new List<RuleParameter>();
            parameters.Add(new RuleParameter("menuInput", _menu));
            parameters.Add(new RuleParameter("menuContextInstance", _menuContext));

            return await _rulesEngine.ExecuteAllRulesAsync(workflow, parameters.ToArray());
        }

        /// <summary>
        /// Runs a single named rule and its action. A copy of extraParams is made here, so unlike
        /// RunTransformRules the caller's list is left unchanged. A null list throws from the List
        /// constructor.
        /// </summary>
        public async Task<ActionRuleResult> RunTransformRule(string workflow, string ruleName, List<RuleParameter> extraParams)
        {
            var parameters = new List<RuleParameter>(extraParams);
            parameters.Add(new RuleParameter("menuInput", _menu));
            parameters.Add(new RuleParameter("menuContextInstance", _menuContext));

            return await _rulesEngine.ExecuteActionWorkflowAsync(workflow, ruleName, parameters.ToArray());
        }

        /// <summary>
        /// The original lists are passed on as they are, while the virtual items and groups are
        /// taken from the context dictionaries at call time. The 86 mapping is the context's own
        /// dictionary, so later runs keep changing it.
        /// </summary>
        public MenuDomainModel GetTransformedMenu()
        {
            var transformedMenu = new MenuDomainModel
            {
                Categories = _menu.Categories,
                MenuItems = _menu.MenuItems,
                ModifierGroups = _menu.ModifierGroups,
                VirtualMenuItems = _menuContext.dynamicMenuItemsById.Values.ToList(),
                VirtualModifierGroups = _menuContext.dynamicModifierGroupsById.Values.ToList(),
                EightySixMenuItemMapping = _menuContext.eightySixMenuItemMapping
            };

            return transformedMenu;
        }

        /// <summary>
        /// The same instance that every run and action writes to.
        /// </summary>
        public MenuContext GetMenuContext()
        {
            return _menuContext;
        }
    }

    /// <summary>
    /// Registered as a custom type, so rule expressions can call these helpers.
    /// </summary>
    public static class MenuUtils
    {
        public static bool IsModifierGroup(dynamic? maybeGroup)
        {
            // True for a ModifierGroup or a derived type; null gives false.
            return maybeGroup is ModifierGroup;
        }
        public static dynamic? GetMetadata(IExtendableDomainModel model)
        {
            // Returned as dynamic so that expressions can read any member set on the expando.
            return model.TransformRulesMetadata;
        }
    }
}
