/*
 * Base contract for template cards, giving each a Guid id, a type name that can only be set at
 * initialization, and a title getter. It also defines TemplateCardType, naming the two card kinds.
 */
using Silver.Models.Enums;
using Silver.Models.SilverModels;
using System;
using System.Text.Json.Serialization;

namespace Silver.Models.Template
{
    public interface ICardControl
    {
        Guid ControlId { get; set; }

        public string Type { get; init; }

        string GetCardTitle();
    }

    public enum TemplateCardType
    {
        Html,

        Structure
    }
}
