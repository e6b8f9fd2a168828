/*
 * Wraps a single Constraint, not a list, as the child element of a Constraints root. The setter
 * passes the field by reference to the inherited SetValue rather than assigning it directly.
 */
#pragma warning disable CS1591, CS1571

namespace Silver.Models.EditModel.SilverBusinessEntity
{
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "Constraints")]
    public class Constraints : BaseEditModel
    {
        private Constraint constraint;

        [XmlElement(ElementName="Constraint")]
        public Constraint Constraint
        {
            get
            {
                return this.constraint;
            }
            set
            {
                this.SetValue<Constraint>(ref this.constraint, value);
            }
        }
    }

}
