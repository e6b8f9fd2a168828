/*
 * CSS size values and four-side spacing used by the template styles. Sizing pairs a decimal value
 * with a unit string that defaults to px, and it counts as active when the value is nonzero or the
 * unit is auto. Spacing combines four sides and a shared All side, each a Sizing, and omits
 * inactive sides from serialized output. Sizing setters raise PropertyChange directly, while
 * Spacing replaces its parts through SetValue.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel;
using Silver.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace Silver.Models.Template;
/// <summary>
/// In XML this is written as a root element named "Domain", with value and type as attributes.
/// </summary>
[XmlRoot(ElementName = "Domain")]
public class Sizing : BaseEditModel
{
    private decimal value;
    /// <summary>
    /// A size counts as set when it is nonzero or its type is auto, so auto with value 0 is active
    /// while 0px and 0% are not.
    /// </summary>
    [JsonIgnore]
    public bool HasActiveSize => value != 0 || type == "auto";

    [XmlAttribute(AttributeName = "value")]
    public decimal Value { get => value; set { this.value = value; PropertyChange(); } }
    private string type = "px";

    [XmlAttribute(AttributeName = "type")]
    public string Type
    {
        get { return type; }
        set { type = value;PropertyChange(); }
    }
    /// <summary>
    /// Keyword types are returned on their own without the number, so min, max and minmax come back
    /// as bare words. Any other type is treated as a unit appended to the value, formatted with
    /// en-US culture. Example: Value 12.5 with Type rem gives "12.5rem".
    /// </summary>
    public string GetStyleValueString()
    {
        switch (type)
        {
            case "auto":
            case "max-content":
            case "min-content":
            case "fit-content":
            case "min":
            case "max":
            case "minmax":
                return type;
            default:
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                return $"{Value.ToString(culture)}{Type}";
        }
    }

    /// <summary>
    /// The omitted entries match the defaults a new instance starts with: px for Type, and 0 for
    /// Value. Value is also dropped under auto, where it is not used.
    /// </summary>
    public bool ShouldSerializeType() => Type != "px";
    public bool ShouldSerializeValue() => Type != "auto" && Value != 0;

    /// <summary>
    /// Unit choices for ordinary sizes. Only auto carries GroupBy "AutoValue", and each read builds
    /// a new list.
    /// </summary>
    public static List<SilverComboBoxModel> GetSizeTypes
    {
        get
        {
            return new()
            {
                new(){Text="auto",StringValue="auto",GroupBy="AutoValue"},
                    new(){Text="%",StringValue="%"},
                    new(){Text="px",StringValue="px"},
                    new(){Text="rem",StringValue="rem"},
                    new(){Text="em",StringValue="em"},
                    new  (){Text="cm",StringValue="cm"},
                 
                    }
                ;
        }

    }
    /// <summary>
    /// Grid track choices add fr and the content keywords that GetStyleValueString returns without
    /// a number.
    /// </summary>
    public static List<SilverComboBoxModel> GetGridSizeTypes
    {
        get
        {
            return new()
            {
                new(){Text="auto",StringValue="auto",GroupBy="AutoValue"},
                    new(){Text="max-content",StringValue="max-content",GroupBy="AutoValue"},
                    new(){Text="min-content",StringValue="min-content",GroupBy="AutoValue"},
                    new(){Text="fit-content",StringValue="fit-content",GroupBy="AutoValue"},
                    new(){Text="Min",StringValue="min",GroupBy="AutoValue"},
                    new(){Text="Max",StringValue="max",GroupBy="AutoValue"},
                    new(){Text="MinMax",StringValue="minmax",GroupBy="AutoValue"},
                    new(){Text="fr",StringValue="fr"},
                    new(){Text="%",StringValue="%"},
                    new(){Text="px",StringValue="px"},
                    new(){Text="rem",StringValue="rem"},
                    new(){Text="em",StringValue="em"},
                    new  (){Text="cm",StringValue="cm"}

                }
                ;
        }

    }
    /// <summary>
    /// Only percent and pixel units are offered here.
    /// </summary>
    public static List<SilverComboBoxModel> GetAbsoluteSizingTypes
    {
        get
        {
            return new()
            {
                    new(){Text="%",StringValue="%"},
                    new(){Text="px",StringValue="px"},
                    }
                ;
        }

    }

}
public class Spacing : BaseEditModel
{

    /// <summary>
    /// All five sides are created up front, and the ShouldSerialize checks and HasActiveValue rely
    /// on that.
    /// </summary>
    public Spacing()
    {
        Top = new();
        Right = new();
        Bottom = new();
        Left = new();
        All = new();


    }

    private Sizing top;
    private Sizing right;
    private Sizing bottom;
    private Sizing left;
    private Sizing all;

    public Sizing Top
    {
        get { return top; }
        set { SetValue(ref top, value); }
    }

    public Sizing Right
    {
        get { return right; }
        set { SetValue(ref right, value); }
    }

    public Sizing Bottom
    {
        get { return bottom; }
        set { SetValue(ref bottom, value); }
    }

    public Sizing Left
    {
        get { return left; }
        set { SetValue(ref left, value); }
    }
    public Sizing All
    {
        get { return all; }
        set { SetValue(ref all, value); }
    }

    public bool ShouldSerializeAll()
    {
        return All.HasActiveSize;
    }
    public bool ShouldSerializeLeft()
    {
        return Left.HasActiveSize;
    }
    public bool ShouldSerializeTop()
    {
        return Top.HasActiveSize;
    }
    public bool ShouldSerializeRight()
    {
        return Right.HasActiveSize;
    }
    public bool ShouldSerializeBottom()
    {
        return Bottom.HasActiveSize;
    }
    /// <summary>
    /// True when any of the five sides is nonzero or set to auto.
    /// </summary>
    [JsonIgnore]
    public bool HasActiveValue => All.HasActiveSize || Right.HasActiveSize || Left.HasActiveSize || Top.HasActiveSize|| Bottom.HasActiveSize;



}
