/*
 * Extension methods that merge an action's variable metadata sets into one new list and can filter
 * it. GetActionVariables takes either the incoming sets (incoming, cascaded, index) or those sets
 * plus the local ones. It then applies an optional expression predicate. GetDataVariables and
 * GetCollectionVariables each pass a predicate on variable type and use the default includeLocal
 * of false, so local variables never appear in their results.
 */
using Silver.Models.Actions;
using System.Linq.Expressions;
namespace Silver.Models.Extensions
{
    public static class ActionExtensions
    {
        public static List<ActionVariableMeta> GetActionVariables(this IAction action, Expression<Func<ActionVariableMeta, bool>>? predicate = null, bool includeLocal = false)
        {
            List<ActionVariableMeta> list;

            if (includeLocal)
            {
                list = action.GetAllActionVariableMetas();
            }
            else
            {
                list = action.GetAllIncomingVariables();
            }

            // Because the predicate is an expression tree, AsQueryable is used so that Where runs
            // it over the in-memory list.
            if (predicate == null)
            {
                return list.ToList();
            }
            else
                return list.AsQueryable().Where(predicate).ToList();
        }

        public static List<ActionVariableMeta> GetDataVariables(this IAction action)
        {
            // A variable whose Type is null never matches.
            ActionVariableTypes[] dataTypes = new ActionVariableTypes[] { ActionVariableTypes.File, ActionVariableTypes.Data, ActionVariableTypes.OledbImage };

            // Matches only File, Data and OledbImage. Local variables are not searched.
            return action.GetActionVariables(x => dataTypes.Any(dt => dt == x.Type));
        }

        public static List<ActionVariableMeta> GetCollectionVariables(this IAction action)
        {
            ActionVariableTypes[] dataTypes = new ActionVariableTypes[] { ActionVariableTypes.BusinessEntityList, ActionVariableTypes.FileCollection, ActionVariableTypes.DataTable, ActionVariableTypes.JsonArray, ActionVariableTypes.XmlArray, ActionVariableTypes.TextArray, ActionVariableTypes.NumberArray };

            return action.GetActionVariables(x => dataTypes.Any(dt => dt == x.Type));
        }

        public static List<ActionVariableMeta> GetAllActionVariableMetas(this IAction action)
        {
            // Order is local, cascaded, incoming, index. Concat keeps duplicates, so a variable
            // held in two sets appears twice.
            return action.LocalVariablesMeta.Concat(action.IncomingCascadedVariablesMeta).Concat(action.IncomingVariableMeta).Concat(action.IncomingIndexVariablesMeta).ToList();
        }

        public static List<ActionVariableMeta> GetAllIncomingVariables(this IAction action)
        {
            // Order is incoming, cascaded, index, with no local variables.
            return action.IncomingVariableMeta.Concat(action.IncomingCascadedVariablesMeta).Concat(action.IncomingIndexVariablesMeta).ToList();
        }
    }
}
