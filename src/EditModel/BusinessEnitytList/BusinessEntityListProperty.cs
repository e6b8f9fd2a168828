/*
 * Describes one column of a business entity list: the base entity it comes from, the Property
 * definition it shows, and its visibility, given either as a string or as a method action. Its
 * Override flag decides whether the entry is kept when the owning list is saved.
 */
using System.Xml.Serialization;
using Silver.Models.Actions;
namespace Silver.Models.EditModel.BusinessEnitytList
{
    using Property = Silver.Models.EditModel.BusinessEntity.Property;

    [XmlRoot(ElementName = "BusinessEntityListProperty")]
    public class BusinessEntityListProperty : BaseEditModel
    {
        #region Private Fields       
        private string baseEntity;
        private string visible;
        private MethodCallerAction visibleMethod;
        private Property property;
        /// <summary>
        /// Defaults to true, so a new entry is written unless Override is cleared.
        /// </summary>
        private bool @override = true;
        #endregion
        #region Public Constructors

        public BusinessEntityListProperty()
        {
        }
        #endregion
        #region Public Properties
        [XmlAttribute(AttributeName = "BaseEntity")]
        public string BaseEntity
        {
            get => baseEntity;
            set => SetValue(ref baseEntity, value);
        }
        [XmlAttribute(AttributeName = "Override")]
        public bool Override
        {
            get => @override;
            set => SetValue(ref @override, value);
        }

        [XmlAttribute(AttributeName = "Visible")]
        public string Visible
        {
            get => visible;
            set => SetValue(ref visible, value);
        }
        [XmlElement(ElementName = "VisibleMethod")]
        public MethodCallerAction VisibleMethod
        {
            get => visibleMethod;
            set => SetValue(ref visibleMethod, value);
        }
        [XmlElement(ElementName = "Property")]
        public Property Property
        {
            get => property;
            set => SetValue(ref property, value);
        }
        /// <summary>
        /// Clears Input, Domain, Validators and Source on the object passed in before storing it.
        /// The caller's instance therefore changes too, and a null argument throws.
        /// </summary>
        public void ApplyProperty(Property property)
        { 
           property.Input=null;
            property.Domain = null;
            property.Validators=null;
            property.Source=null;
            property.Domain = null;
            Property = property;
        }
        /// <summary>
        /// The owning list's SerializableProperties filter calls this to decide which entries to
        /// keep.
        /// </summary>
        public bool ShouldSerialize()
        {
            return Override;
        }
        #endregion
    }
}
