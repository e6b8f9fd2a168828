/*
 * Plain settable properties describing how an action button is shown: name, icon, two icon
 * placement flags and a button class.
 */
namespace Silver.Models.Actions
{
    using System.ComponentModel;

    public class ActionButtonStyle
    {
        public string UiName { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// DefaultValue only records the default for serializers and designers; it does not itself
        /// assign the property.
        /// </summary>
        [DefaultValue(false)]
        public bool IconFirst { get; set; }

        [DefaultValue(false)]
        public bool IconOnly { get; set; }

        public string ButtonClass { get; set; }
    }
}
