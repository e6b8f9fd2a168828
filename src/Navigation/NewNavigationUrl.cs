/*
 * Describes a navigation target as an XML-serializable edit model marked Obsolete. It holds a
 * navigation type, a target and a source string, optional parameter sets, a controller parameter
 * and a toast. The constructor fills all four parameter containers with empty instances. Matching
 * ShouldSerialize methods then let XmlSerializer omit those containers while they are empty.
 * Target and Source carry DefaultValue attributes, so their attributes are left out while they
 * hold the default.
 */
using Silver.Models.EditModel;

namespace Silver.Models.Navigation;

[XmlRoot(ElementName = "NavigationUrl")]
[Obsolete("Navigation Url is depricated. use a string with dynamic variable to build a navigation")]
public class NewNavigationUrl : BaseEditModel
{


    /// <summary>
    /// Defaults to Url and has no DefaultValue attribute, so the enum member name is always written
    /// as the navigationType attribute.
    /// </summary>
    private NavigationTypes navigationType = NavigationTypes.Url;
    [XmlAttribute(AttributeName = "navigationType")]
    public NavigationTypes NavigationType
    {
        get => navigationType;
        set
        {
            navigationType = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Starts each parameter container empty rather than null. Toast is not created here and stays
    /// null.
    /// </summary>
    public NewNavigationUrl()
    {
        Parameters = new SilverParameters();
        BusinessEntityParameters = new SilverParameters();
        ControllerParameter = new SilverParameter();
        PathParameters = new SilverParameters();
    }

    private SilverParameters pathParameters;
    [XmlElement(ElementName = "PathParameters")]
    public SilverParameters PathParameters
    {
        get { return pathParameters; }
        set { SetValue(ref pathParameters, value); }
    }
    public Boolean ShouldSerializePathParameters()
    {
        // XmlSerializer calls this before writing PathParameters. With zero items, Count > 0 is
        // false, so the element is left out.
        return pathParameters != null && pathParameters?.Parameters.Count > 0;
    }
    #region target 
    private string target = "_self";
    [XmlAttribute(AttributeName = "target")]
    [System.ComponentModel.DefaultValue("_self")]
    public string Target
    {
        get => target;
        set
        {
            target = value;
            PropertyChange();
        }
    }
    #endregion


    #region source 
    private string source = "";
    [XmlAttribute(AttributeName = "source")]
    [System.ComponentModel.DefaultValue("")]
    public string Source
    {
        get => source;
        set
        {
            source = value;
            PropertyChange();
        }
    }
    #endregion

    #region ControllerParameter  
    [XmlElement(ElementName = "ControllerParameter")]
    public SilverParameter? ControllerParameter
    {
        get => controllerParameter;
        set
        {
            SetValue(ref controllerParameter, value);
        }
    } 
    private SilverParameter? controllerParameter;
    public bool ShouldSerializeControllerParameter()
    {
        // Defers to the parameter's own ShouldSerialize, so the element appears only when that
        // returns true, and never when the field is null.
        return controllerParameter != null && controllerParameter?.ShouldSerialize() == true;
    }
    #endregion

    #region BusinessEntityParameters  

    private SilverParameters? businessEntityParameters;
    [XmlElement(ElementName = "BusinessEntityParameters")]
    public SilverParameters? BusinessEntityParameters
    {
        get => businessEntityParameters;
        set
        {
            SetValue(ref businessEntityParameters, value);
        }
    }
    public Boolean ShouldSerializeBusinessEntityParameters()
    {
        return businessEntityParameters != null && businessEntityParameters?.Parameters.Count > 0;
    }
    #endregion

    #region Parameters  

    private SilverParameters? parameters;
    [XmlElement(ElementName = "Parameters")]
    public SilverParameters? Parameters
    {
        get => parameters;
        set
        {
            SetValue(ref parameters, value);
        }
    }

    public Boolean ShouldSerializeParameters()
    {
        return parameters != null && parameters?.Parameters.Count > 0;
    }
    #endregion

    #region Toast  
    /// <summary>
    /// Has neither a ShouldSerialize method nor a constructor instance, so Toast stays null until
    /// set, and no Toast element is written until then.
    /// </summary>
    private SilverToast? toast;
    [XmlElement(ElementName = "Toast")]
    public SilverToast? Toast
    {
        get => toast;
        set
        {
            SetValue(ref toast, value);
        }
    }
    #endregion




}
