/*
 * Holds layout and typography settings for a UI element and turns them into an inline CSS
 * declaration string. The constructor creates every Sizing, Spacing and Bordering member, because
 * GetStyleString, the ShouldSerialize methods and HasActiveItem read them without null checks.
 * Each ShouldSerialize method reports whether a setting differs from its initial value, so
 * serializers write only changed settings, and HasActiveItem combines those checks. GetColumns
 * supplies a fixed list of column choices for a combo box.
 */
using Newtonsoft.Json;
using Silver.Models.EditModel;
using Silver.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Text;

namespace Silver.Models.Template
{
    public class UiStyleBase : BaseEditModel
    {
        /// <summary>
        /// These initial values are the defaults that the ShouldSerialize methods compare against.
        /// Changing one without the matching comparison makes the default get written out, or makes
        /// a real value get dropped.
        /// </summary>
        private string direction = "h";
        private string bgColor;
        private string fontColor;
        private string @class = "";
        private string justify = "justify-content-start";
        private string alignment = "align-items-start";
        private int fontWeight = 400;
        private string overFlow = "auto";
        private Sizing fontSize;
        private string columnType;
        private Sizing width;

        private Sizing maxWidth;
        private Sizing minWidth;
        private Sizing maxHeight;
        private Sizing minHeight;
        private Sizing height;
        private Spacing margin;
        private Spacing padding;

        private bool wrap;
        private Bordering borders;

        /// <summary>
        /// All size and spacing members go through their setters, while borders is set on the
        /// field. None may be null afterwards: assigning null through a setter would make later
        /// style building throw NullReferenceException.
        /// </summary>
        public UiStyleBase()
        {
            FontSize = new Sizing();
            Width = new Sizing();
            MaxWidth = new Sizing();
            MinWidth = new Sizing();
            Height = new Sizing();
            MinHeight = new Sizing();
            MaxHeight = new Sizing();
            Margin = new Spacing();
            Padding = new Spacing();

            borders = new Bordering();
        }

        /// <summary>
        /// Plain string and number settings raise PropertyChange after storing, while the Sizing,
        /// Spacing and Bordering ones go through SetValue.
        /// </summary>
        public string BGColor { get => bgColor; set { bgColor = value; PropertyChange(); } }
        public string Alignment { get => alignment; set { alignment = value; PropertyChange(); } }
        public string Justify { get => justify; set { justify = value; PropertyChange(); } }
        public string OverFlow { get => overFlow; set { overFlow = value; PropertyChange(); } }

        public bool Wrap { get => wrap; set { wrap = value; PropertyChange(); } }
        public string Direction { get => direction; set { direction = value; PropertyChange(); } }
        public string Class { get => @class; set { @class = value; PropertyChange(); } }

        public string FontColor { get => fontColor; set { fontColor = value; PropertyChange(); } }
        public int FontWeight { get => fontWeight; set { fontWeight = value; PropertyChange(); } }
        public Sizing FontSize { get => fontSize; set { SetValue(ref fontSize, value); } }
        public string ColumnType { get => columnType; set { columnType = value; PropertyChange(); } }

        public Sizing Width { get => width; set { SetValue(ref width, value); } }

        public Sizing MaxWidth { get => maxWidth; set { SetValue(ref maxWidth, value); } }
        public Sizing MinWidth { get => minWidth; set { SetValue(ref minWidth, value); } }
        public Sizing MaxHeight { get => maxHeight; set { SetValue(ref maxHeight, value); } }
        public Sizing MinHeight { get => minHeight; set { SetValue(ref minHeight, value); } }
        public Sizing Height { get => height; set { SetValue(ref height, value); } }
        public Spacing Margin { get => margin; set { SetValue(ref margin, value); } }

        public Bordering Borders { get => borders; set { SetValue(ref borders, value); } }

        public Spacing Padding { get => padding; set { SetValue(ref padding, value); } }

        /// <summary>
        /// Appends one property:value; pair per active setting in a fixed order: background, text
        /// colour, font size and weight, heights, widths, margin, padding, then borders when
        /// includeBorder is true. Direction, Justify, Alignment, OverFlow, Wrap, Class and
        /// ColumnType never appear in the result. For example, BGColor "red" and FontWeight 700
        /// with nothing else active and includeBorder false give
        /// "background-color:red;font-weight:700;".
        /// </summary>
        public string GetStyleString(bool includeBorder = true)
        {
            StringBuilder stringBuilder = new StringBuilder();
            //background-color
            if (!string.IsNullOrEmpty(BGColor))
            {
                stringBuilder.Append($"background-color:{BGColor};");
            }

            if (!string.IsNullOrEmpty(FontColor))
            {
                stringBuilder.Append($"color:{FontColor};");
            }

            // Each size line depends only on that Sizing's HasActiveSize, and the value text comes
            // from its GetStyleValueString.
            if (FontSize.HasActiveSize)
            {
                stringBuilder.Append($"font-size:{FontSize.GetStyleValueString()};");
            }

            // Weight 400 is the initial value and is left out, so setting 400 explicitly writes
            // nothing.
            if (FontWeight != 400)
            {
                stringBuilder.Append($"font-weight:{FontWeight};");
            }

            // Heights are emitted as height, min-height, max-height, while widths are emitted as
            // width, max-width, min-width, so the two groups list their limits in different
            // orders.
            if (Height.HasActiveSize)
            {
                stringBuilder.Append($"height:{Height.GetStyleValueString()};");
            }
            if (MinHeight.HasActiveSize)
            {
                stringBuilder.Append($"min-height:{MinHeight.GetStyleValueString()};");
            }
            if (MaxHeight.HasActiveSize)
            {
                stringBuilder.Append($"max-height:{MaxHeight.GetStyleValueString()};");
            }
            if (Width.HasActiveSize)
            {
                stringBuilder.Append($"width:{Width.GetStyleValueString()};");
            }
            if (MaxWidth.HasActiveSize)
            {
                stringBuilder.Append($"max-width:{MaxWidth.GetStyleValueString()};");
            }
            if (MinWidth.HasActiveSize)
            {
                stringBuilder.Append($"min-width:{MinWidth.GetStyleValueString()};");
            }

            // An active All value emits the margin shorthand and skips the four sides entirely,
            // even if they are set; each side is checked on its own only when All is inactive.
            if (Margin.All.HasActiveSize)
            {
                stringBuilder.Append($"margin:{Margin.All.GetStyleValueString()};");
            }
            else
            {
                if (Margin.Top.HasActiveSize)
                {
                    stringBuilder.Append($"margin-top:{Margin.Top.GetStyleValueString()};");
                }
                if (Margin.Right.HasActiveSize)
                {
                    stringBuilder.Append($"margin-right:{Margin.Right.GetStyleValueString()};");
                }
                if (Margin.Bottom.HasActiveSize)
                {
                    stringBuilder.Append($"margin-bottom:{Margin.Bottom.GetStyleValueString()};");
                }
                if (Margin.Left.HasActiveSize)
                {
                    stringBuilder.Append($"margin-left:{Margin.Left.GetStyleValueString()};");
                }
            }

            // Padding follows the same rule: All wins over any individual side.
            if (Padding.All.HasActiveSize)
            {
                stringBuilder.Append($"padding:{Padding.All.GetStyleValueString()};");
            }
            else
            {
                if (Padding.Top.HasActiveSize)
                {
                    stringBuilder.Append($"padding-top:{Padding.Top.GetStyleValueString()};");
                }
                if (Padding.Right.HasActiveSize)
                {
                    stringBuilder.Append($"padding-right:{Padding.Right.GetStyleValueString()};");
                }
                if (Padding.Bottom.HasActiveSize)
                {
                    stringBuilder.Append($"padding-bottom:{Padding.Bottom.GetStyleValueString()};");
                }
                if (Padding.Left.HasActiveSize)
                {
                    stringBuilder.Append($"padding-left:{Padding.Left.GetStyleValueString()};");
                }
            }

            // Border output comes from Bordering itself and is appended last, after padding.
            if (includeBorder)
            {
                stringBuilder.Append(borders.GetStyleString());
            }

            return stringBuilder.ToString();
        }


        /// <summary>
        /// Each check mirrors a field initializer; for example, Justify set back to
        /// "justify-content-start" counts as unset and is not written.
        /// </summary>
        public bool ShouldSerializeAlignment()
        {
            return this.alignment != "align-items-start";
        }
        public bool ShouldSerializeJustify()
        {
            return this.Justify != "justify-content-start";
        }
        public bool ShouldSerializeDirection()
        {
            return this.Direction != "h";
        }
        public bool ShouldSerializeFontWeight()
        {
            return this.FontWeight != 400;
        }
        /// <summary>
        /// Whether a size is written depends on its HasActiveSize flag alone.
        /// </summary>
        public bool ShouldSerializeFontSize()
        {
            return this.FontSize.HasActiveSize;
        }
        public bool ShouldSerializeWidth()
        {
            return this.Width.HasActiveSize;
        }
        
        public bool ShouldSerializeMaxWidth()
        {
            return this.MaxWidth.HasActiveSize;
        }

        public bool ShouldSerializeMinWidth()
        {
            return this.MinWidth.HasActiveSize;
        }

        public bool ShouldSerializeMaxHeight()
        {
            return this.MaxHeight.HasActiveSize;
        }

        public bool ShouldSerializeMinHeight()
        {
            return this.MinHeight.HasActiveSize;
        }

        public bool ShouldSerializeHeight()
        {
            return this.Height.HasActiveSize;
        }

        /// <summary>
        /// Margin, Borders and Padding rely on their container's HasActiveValue rather than
        /// checking each side here.
        /// </summary>
        public bool ShouldSerializeMargin()
        {
            return this.Margin.HasActiveValue;
        }

        public bool ShouldSerializeBorders()
        {
            return this.Borders.HasActiveValue;
        }

        public bool ShouldSerializePadding()
        {
            return this.Padding.HasActiveValue;
        }

        /// <summary>
        /// Overflow is written only when it is no longer "auto".
        /// </summary>
        public bool ShouldSerializeOverFlow()
        {
            return this.OverFlow != "auto";
        }

        /// <summary>
        /// True once any ShouldSerialize check above reports a change. BGColor, FontColor, Class,
        /// Wrap and ColumnType have no such check and do not affect it. JsonIgnore keeps this
        /// computed flag out of JSON output.
        /// </summary>
        [JsonIgnore]
        public bool HasActiveItem => ShouldSerializeAlignment() ||
                                     ShouldSerializeJustify() ||
                                     ShouldSerializeDirection() ||
                                     ShouldSerializeFontWeight() ||
                                     ShouldSerializeFontSize() ||
                                     ShouldSerializeWidth() ||
                                     ShouldSerializeMaxWidth() ||
                                     ShouldSerializeMinWidth() ||
                                     ShouldSerializeMaxHeight() ||
                                     ShouldSerializeMinHeight() ||
                                     ShouldSerializeHeight() ||
                                     ShouldSerializeMargin() ||
                                     ShouldSerializeBorders() ||
                                     ShouldSerializePadding() ||
                                     ShouldSerializeOverFlow();

        /// <summary>
        /// The list is built anew on every read, so each caller gets its own six text and
        /// class-name pairs and can change them without affecting others.
        /// </summary>
        public static List<SilverComboBoxModel> GetColumns
        {
            get 
            {
                return new List<SilverComboBoxModel>()
                {
                    new SilverComboBoxModel{ Text="Full", StringValue="col-12" },
                    new SilverComboBoxModel{ Text="Half", StringValue="col-6" },
                    new SilverComboBoxModel{ Text="Auto", StringValue="col" },
                    new SilverComboBoxModel{ Text="3 Column", StringValue="col-4" },
                    new SilverComboBoxModel{ Text="4 Column", StringValue="col-3" },
                    new SilverComboBoxModel{ Text="6 Column", StringValue="col-2" },
                };               
            
            }
                
        }
    }
}
