/*
 * Describes a save action as a SaveAction element with three optional children: PreMethods,
 * Transformations and PostMethods, each holding a single item. String attributes name a target
 * business entity, a file uploader and a target business controller. Child objects go through
 * SetValue, and attributes are assigned and then followed by PropertyChange. A null child or null
 * attribute is left out when written.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "SaveAction")]
public class SaveAction : BaseEditModel
{
    private PreMethods preMethods;

    private Transformations transformations;

    private PostMethods postMethods;

    private string targetBusinessEntity;

    private string fileUploader;

    private string targetBusinessController;




    [XmlElement(ElementName = "PreMethods")]
    public PreMethods PreMethods
    {
        get
        {
            return preMethods;
        }
        set
        {
            SetValue(ref preMethods, value);
        }
    }

    [XmlElement(ElementName = "Transformations")]
    public Transformations Transformations
    {
        get
        {
            return transformations;
        }
        set
        {
            SetValue(ref transformations, value);
        }
    }

    [XmlElement(ElementName = "PostMethods")]
    public PostMethods PostMethods
    {
        get
        {
            return postMethods;
        }
        set
        {
            SetValue(ref postMethods, value);
        }
    }

    /// <summary>
    /// Only names are stored here. The target entity and controller are plain strings with no
    /// reference to the objects they name.
    /// </summary>
    [XmlAttribute(AttributeName = "targetBusinessEntity")]
    public string TargetBusinessEntity
    {
        get
        {
            return targetBusinessEntity;
        }
        set
        {
            targetBusinessEntity = value;
            PropertyChange();
        }
    }


    [XmlAttribute(AttributeName = "fileUploader")]
    public string FileUploader
    {
        get
        {
            return fileUploader;
        }
        set
        {
            fileUploader = value;
            PropertyChange();
        }
    }

    [XmlAttribute(AttributeName = "targetBusinessController")]
    public string TargetBusinessController
    {
        get
        {
            return targetBusinessController;
        }
        set
        {
            targetBusinessController = value;
            PropertyChange();
        }
    }
}
