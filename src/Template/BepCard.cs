/*
 * Card that binds one business entity property and carries separate label, view and input styles,
 * together with the border model that builds CSS border declarations. Bordering holds one shared
 * side, four individual sides and five radius values. Its GetStyleString writes the shared side
 * first and passes the shared border style down as the fallback for each individual side, then
 * appends the radius rules. The ShouldSerialize methods leave out parts that still hold their
 * default or have no active size.
 */
using Newtonsoft.Json;

namespace Silver.Models.Template;
public class BepCard : BaseCard, ICardControl
{
    public override string GetCardTitle()
    {
        return "BusinessEntity Property";
    }

    private string propertyName;
    private BepCardLabel label;
    private BepCardLabel view;
    private BepCardInput input;
    /// <summary>
    /// InLine is the default view type, and it is left out of serialized output while it stays
    /// unchanged.
    /// </summary>
    private string viewType = "InLine";

    /// <summary>
    /// All three style parts are created up front, and the ShouldSerialize checks below rely on
    /// that when they read HasActiveItem.
    /// </summary>
    public BepCard()
    {
        Input = new();
        Label = new();
        View = new();
    }

    public string PropertyName
    {
        get
        {
            return propertyName;
        }
        set
        {
            propertyName = value;
            PropertyChange();
        }
    }

    public string ViewType
    {
        get
        {
            return viewType;
        }
        set
        {
            viewType = value;
            PropertyChange();
        }
    }

    public BepCardLabel Label { get => label; set => SetValue(ref label, value); }
    public BepCardLabel View { get => view; set => SetValue(ref view, value); }
    public BepCardInput Input { get => input; set => SetValue(ref input, value); }
    public bool ShouldSerializeViewType() => ViewType != "InLine";
    public bool ShouldSerializeLabel() => Label.HasActiveItem;
    public bool ShouldSerializeView() => View.HasActiveItem;
    public bool ShouldSerializeInput() => Input.HasActiveItem;

    /// <summary>
    /// JsonIgnore keeps this fixed list of ViewType choices out of JSON. A new array is built on
    /// each read.
    /// </summary>
    [JsonIgnore]
    public string[] GetViewTypes => ["Form", "InLine", "NoLabel"];
}

/// <summary>
/// A distinct UiStyleBase subtype for the input part; it adds no members of its own.
/// </summary>
public class BepCardInput : UiStyleBase
{
    public BepCardInput()
    {
    }
}

public class BepCardLabel : UiStyleBase
{
    public BepCardLabel()
    {

    }
}

/// <summary>
/// Border settings made of a shared side (All), four individual sides, a shared radius and four
/// per-corner radii. The constructor creates every part so that the getters and the HasActiveSize
/// checks can read them.
/// </summary>
public class Bordering : EditModel.BaseEditModel
{
    private BorderRadius radiusRT;
    private BorderRadius radiusRB;
    private BorderRadius radiusLT;
    private BorderRadius radiusLB;
    private BorderRadius radius;
    private BorderSide all;
    private BorderSide bottom;
    private BorderSide right;
    private BorderSide top;
    private BorderSide left;

    public Bordering()
    {
        Top = new();
        Left = new();
        Bottom = new();
        Right = new();
        Radius = new();
        All = new();
        RadiusRT = new();
        RadiusRB = new();
        RadiusLT = new();
        RadiusLB = new();
    }
    public BorderSide Top { get => top; set => SetValue(ref top, value); }
    public bool ShouldSerializeTop() => Top.HasActiveSize;
    public BorderSide Left { get => left; set => SetValue(ref left, value); }
    public bool ShouldSerializeLeft() => Left.HasActiveSize;
    public BorderSide Right { get => right; set => SetValue(ref right, value); }
    public bool ShouldSerializeRight() => Right.HasActiveSize;
    public BorderSide Bottom { get => bottom; set => SetValue(ref bottom, value); }
    public bool ShouldSerializeBottom() => Bottom.HasActiveSize;
    public BorderSide All { get => all; set => SetValue(ref all, value); }
    public bool ShouldSerializeAll() => All.HasActiveSize;

    public BorderRadius RadiusRT
    {
        get => radiusRT;
        set => SetValue(ref radiusRT, value);
    }
    public bool ShouldSerializeRadiusRT() => RadiusRT.HasActiveSize;
    public BorderRadius RadiusRB
    {
        get => radiusRB;
        set => SetValue(ref radiusRB, value);
    }
    public bool ShouldSerializeRadiusRB() => RadiusRB.HasActiveSize;
    public BorderRadius RadiusLT
    {
        get => radiusLT;
        set => SetValue(ref radiusLT, value);
    }
    public bool ShouldSerializeRadiusLT() => RadiusLT.HasActiveSize;
    public BorderRadius RadiusLB
    {
        get => radiusLB;
        set => SetValue(ref radiusLB, value);
    }
    public bool ShouldSerializeRadiusLB() => RadiusLB.HasActiveSize;
    public BorderRadius Radius
    {
        get => radius;
        set => SetValue(ref radius, value);
    }
    public bool ShouldSerializeRadius() => Radius.HasActiveSize;


    /// <summary>
    /// True when any of the ten parts has a nonzero value or an auto type. A side that has only a
    /// color or a style set does not count.
    /// </summary>
    [JsonIgnore]
    public bool HasActiveValue => All.HasActiveSize || Right.HasActiveSize || Left.HasActiveSize || Top.HasActiveSize || Bottom.HasActiveSize || Radius.HasActiveSize || RadiusLB.HasActiveSize || RadiusLT.HasActiveSize || RadiusRB.HasActiveSize || RadiusRT.HasActiveSize;

    /// <summary>
    /// Side rules are written one per line, while radius rules are appended without breaks.
    /// Example: All set to Value 1, Type px and BorderStyle solid gives "border:1px
    /// !important;border-style:solid !important;". Top set to Value 2 with no style of its own then
    /// gives "border-top:2px !important;border-top-style:solid !important;". A side with nothing
    /// set still receives the shared style, and RadiusLT is written as border-top-left-radius.
    /// </summary>
    public string GetStyleString()
    {

        System.Text.StringBuilder sb = new();
        sb.AppendLine(All.GetStyleString());
        sb.AppendLine(Top.GetStyleString("top", All.BorderStyle));
        sb.AppendLine(Right.GetStyleString("right", All.BorderStyle));
        sb.AppendLine(Bottom.GetStyleString("bottom", All.BorderStyle));
        sb.AppendLine(Left.GetStyleString("left", All.BorderStyle));
        sb.Append(Radius.GetStyleString());
        sb.Append(RadiusLT.GetStyleString("-top-left"));
        sb.Append(RadiusRT.GetStyleString("-top-right"));
        sb.Append(RadiusLB.GetStyleString("-bottom-left"));
        sb.Append(RadiusRB.GetStyleString("-bottom-right"));

        return sb.ToString();
    }

    /// <summary>
    /// The CSS border-style keywords offered for selection, rebuilt on each read.
    /// </summary>
    public static string[] BorderStyles { get => ["dotted", "dashed", "solid", "double", "groove", "ridge", "inset", "outset"]; }
}

public class BorderRadius : Sizing
{

    /// <summary>
    /// A side without a leading hyphen gets one, so "top-left" and "-top-left" both produce
    /// border-top-left-radius. Nothing is written unless HasActiveSize is true. The unit is always
    /// px, and the number is formatted with en-US culture so that decimals use a point; for
    /// example, 4.5 gives "border-radius:4.5px;".
    /// </summary>
    public string GetStyleString(string side = "")
    {
        if (!string.IsNullOrEmpty(side) && !side.StartsWith("-"))
            side = "-" + side;
        System.Text.StringBuilder sb = new();
        if (HasActiveSize)
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            sb.Append($"border{side}-radius:{Value.ToString(culture)}px;");
        }
        return sb.ToString();
    }
}

public class BorderSide : Sizing
{
    private string color;
    private string borderStyle;
    public string Color
    {
        get
        {
            return color;
        }
        set
        {
            color = value;
            PropertyChange();
        }
    }

    public string BorderStyle
    {
        get
        {
            return borderStyle;
        }
        set
        {
            borderStyle = value;
            PropertyChange();
        }
    }


    /// <summary>
    /// With an empty side this writes the shorthand for all sides and always writes a width, even
    /// "border:0px !important;". A named side writes its width only when HasActiveSize is true. The
    /// side's own BorderStyle wins over defaultStyle, and every declaration carries !important.
    /// </summary>
    public string GetStyleString(string side = "", string defaultStyle = null)
    {
        if (!string.IsNullOrEmpty(side) && !side.StartsWith("-"))
            side = "-" + side;
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
        System.Text.StringBuilder sb = new();
        if (HasActiveSize || side == "")
        {
            // Example: Value 1.5, Type em and side "top" give "border-top:1.5em !important;".
            sb.Append($"border{side}:{Value.ToString(culture)}{Type} !important;");
        }
        if (!string.IsNullOrEmpty(Color))
        {
            sb.Append($"border{side}-color:{Color} !important;");
        }
        if (!string.IsNullOrEmpty(BorderStyle))
        {
            sb.Append($"border{side}-style:{BorderStyle} !important;");
        }
        else if (!string.IsNullOrEmpty(defaultStyle))
        {
            sb.Append($"border{side}-style:{defaultStyle} !important;");
        }
        return sb.ToString();
    }
}
