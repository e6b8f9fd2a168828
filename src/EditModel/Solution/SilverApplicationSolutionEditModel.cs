/*
 * Maps a solution definition to and from XML with XmlSerializer: scalar settings are stored as
 * attributes on the root element, and the four nested sections are stored as child elements. Each
 * setter stores the new value and then notifies the base edit model, through PropertyChange for
 * strings and the bool and through SetValue for nested objects.
 */
using System.Xml.Serialization;

namespace Silver.Models.EditModel.Solution;

/// <summary>
/// XmlRoot fixes the root element name as "Solution", independent of the class name, so renaming
/// the class does not change the file format.
/// </summary>
[XmlRoot(ElementName="Solution")]
public class SilverApplicationSolutionEditModel : BaseEditModel {
    /// <summary>
    /// Private backing fields are ignored by XmlSerializer, which reads and writes only through the
    /// public properties below.
    /// </summary>
    private string silverBusinessControllerConfigurationFile;
    private string silverTranslationsIdentifier;
    private string silverTranslationsDatabase;
    private SilverUserManagement silverUserManagement;
    private UpdateSettings updateSettings;
    private Domains domains;
    private Territories territories;
    private string name;
    private string solutionId;
    private string version;
    private string silverTheme;
    private string portalLogo;
    private string ui;
    private bool active;
    /// <summary>
    /// XmlElement names must match the child element names in existing files exactly; a mismatch
    /// leaves the property null on load instead of failing.
    /// </summary>
    [XmlElement(ElementName="SilverBusinessControllerConfigurationFile")]
    public string SilverBusinessControllerConfigurationFile {
        get { return this.silverBusinessControllerConfigurationFile; }
        set { this.silverBusinessControllerConfigurationFile = value; this.PropertyChange(); }
    }
    [XmlElement(ElementName="SilverTranslationsIdentifier")]
    public string SilverTranslationsIdentifier {
        get { return this.silverTranslationsIdentifier; }
        set { this.silverTranslationsIdentifier = value; this.PropertyChange(); }
    }
    [XmlElement(ElementName="SilverTranslationsDatabase")]
    public string SilverTranslationsDatabase {
        get { return this.silverTranslationsDatabase; }
        set { this.silverTranslationsDatabase = value; this.PropertyChange(); }
    }
    [XmlElement(ElementName="SilverUserManagement")]
    public SilverUserManagement SilverUserManagement {
        get { return this.silverUserManagement; }
        // Nested objects go through SetValue instead of a plain assignment plus
        // PropertyChange; keep the four object-valued properties consistent with each other when
        // adding one.
        set { this.SetValue<SilverUserManagement>(ref this.silverUserManagement, value); }
    }
    [XmlElement(ElementName="UpdateSettings")]
    public UpdateSettings UpdateSettings {
        get { return this.updateSettings; }
        set { this.SetValue<UpdateSettings>(ref this.updateSettings, value); }
    }
    [XmlElement(ElementName="Domains")]
    public Domains Domains {
        get { return this.domains; }
        set { this.SetValue<Domains>(ref this.domains, value); }
    }
    [XmlElement(ElementName="Territories")]
    public Territories Territories {
        get { return this.territories; }
        set { this.SetValue<Territories>(ref this.territories, value); }
    }
    /// <summary>
    /// The attribute names are case-sensitive, so "solutionID" here is not interchangeable with
    /// "solutionId"; a null string is written as no attribute at all.
    /// </summary>
    [XmlAttribute(AttributeName="name")]
    public string Name {
        get { return this.name; }
        set { this.name = value; this.PropertyChange(); }
    }
    [XmlAttribute(AttributeName="solutionID")]
    public string SolutionID {
        get { return this.solutionId; }
        set { this.solutionId = value; this.PropertyChange(); }
    }
    [XmlAttribute(AttributeName="version")]
    public string Version {
        get { return this.version; }
        set { this.version = value; this.PropertyChange(); }
    }
    [XmlAttribute(AttributeName="silverTheme")]
    public string SilverTheme {
        get { return this.silverTheme; }
        set { this.silverTheme = value; this.PropertyChange(); }
    }
    [XmlAttribute(AttributeName="ui")]
    public string Ui {
        get { return this.ui; }
        set { this.ui = value; this.PropertyChange(); }
    }
    [XmlAttribute(AttributeName="active")]
    public bool Active {
        get { return this.active; }
        set { this.active = value; this.PropertyChange(); }
    }
    [XmlAttribute(AttributeName="portalLogo")]
    public string PortalLogo {
        get { return this.portalLogo; }
        set { this.portalLogo = value; this.PropertyChange(); }
    }
}
