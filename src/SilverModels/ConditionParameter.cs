/*
 * Extends SilverParameter with an operator string and a second parameter held as RangeParameter.
 */
using System.ComponentModel.DataAnnotations;

namespace Silver.Models.SilverModels
{
    public class ConditionParameter: SilverParameter
    {
        public string Operator { get; set; }

        public SilverParameter RangeParameter { get; set; }
    }
}
