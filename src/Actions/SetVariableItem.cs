/*
 * Plain data holder implementing ISetVariableItem, made only of settable auto-properties with no
 * logic of its own.
 */
using Newtonsoft.Json;
using Silver.Constants;
using Silver.Core;
using Silver.Models.SilverModels;
using System.Collections.Generic;

namespace Silver.Models.Actions
{
    public class SetVariableItem : ISetVariableItem
    {
        public string SetVariableID { get; set; }
        public bool IsUpdate { get; set; }
        public string TargetVariable { get; set; }
        public SilverParameter Input { get; set; }
        /// <summary>
        /// Operators has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<ISetItemOperator> Operators { get; set; }
    }
}
