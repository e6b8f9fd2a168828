/*
 * Root XML model of a Building element. Its child elements are the index buttons, quick jumps,
 * dynamic menus, reception, floors, reports and replicator settings, and its attributes are name,
 * version, menuStyle and portalLogo. Floors lead down to Rooms, and Reception carries the
 * portal-wide settings. Most setters assign the field and then call PropertyChange from
 * BaseEditModel; DynamicMenus goes through SetValue instead.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Buildings
{
    [XmlRoot(ElementName = "Building")]
    public class BuildingEditModel:BaseEditModel
    {
        private IndexButtons indexButtons;
        private QuickJumps quickJumps;
        /// <summary>
        /// DynamicMenus and Reception start as empty objects, so they are non-null on a new
        /// instance; the other children stay null until set or read from XML.
        /// </summary>
        private Silver.Models.SilverMenus.SilverDynamicMenus dynamicMenus = new Silver.Models.SilverMenus.SilverDynamicMenus();
        private Reception reception = new Reception();
        private Floors floors;
        private Reports reports;
        private ReplicatorSettings replicatorSettings;

        private string name;
        private string version;
        private string menuStyle;
        private string portalLogo;

        public BuildingEditModel()
        {
            // Assigns a second new Reception, replacing the one from the field initializer before
            // any caller can see it.
            this.reception = new Reception();
        }

        [XmlElement(ElementName = "IndexButtons")]
        public IndexButtons IndexButtons
        {
            get { return indexButtons; }
            set { indexButtons = value; PropertyChange();  }
        }
        [XmlElement(ElementName = "QuickJumps")]
        public QuickJumps QuickJumps
        {
            get => quickJumps;
            set { quickJumps = value; PropertyChange(); }
        }
        [XmlElement(ElementName = "SilverDynamicMenus")]
        public Silver.Models.SilverMenus.SilverDynamicMenus DynamicMenus
        {
            get { return dynamicMenus; }
            // Uses the base SetValue helper with the field passed by ref, unlike the other setters
            // here, which assign and call PropertyChange directly.
            set { SetValue<Silver.Models.SilverMenus.SilverDynamicMenus>(ref dynamicMenus, value); }
        }
        [XmlElement(ElementName = "Reception")]
        public Reception Reception
        {
            get { return reception; }
            set { reception = value; PropertyChange();  }
        }
        [XmlElement(ElementName = "Floors")]
        public Floors Floors
        {
            get { return floors; }
            set
            {
                floors = value;
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "Reports")]
        public Reports Reports
        {
            get { return reports; }
            set
            {
                reports = value; 
                PropertyChange();
            }
        }
        [XmlElement(ElementName = "ReplicatorSettings")]
        public ReplicatorSettings ReplicatorSettings
        {
            get { return replicatorSettings; }
            set { replicatorSettings = value; PropertyChange();  }
        }
        [XmlAttribute(AttributeName = "name")]
        public string Name
        {
            get { return name; }
            set { name = value; PropertyChange();  }
        }
        /// <summary>
        /// Version is free text kept from the attribute; nothing here compares or parses it.
        /// </summary>
        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get { return version; }
            set { version = value; PropertyChange();  }
        }
        [XmlAttribute(AttributeName = "menuStyle")]
        public string MenuStyle
        {
            get { return menuStyle; }
            set { menuStyle = value; PropertyChange();  }
        }
        [XmlAttribute(AttributeName = "portalLogo")]
        public string PortalLogo
        {
            get { return portalLogo; }
            set { portalLogo = value; PropertyChange();  }
        }

    }
}
