/*
 * Holds the MatrixList entries, written as repeated MatrixList elements directly under
 * MatrixLists.
 */
namespace Silver.Models.EditModel.SilverBusinessEntity;

[XmlRoot(ElementName = "MatrixLists")]
public class MatrixLists : BaseEditModel
{
    private ObservableCollection<MatrixList> matrixList;

    [XmlElement(ElementName = "MatrixList")]
    public ObservableCollection<MatrixList> MatrixList
    {
        get
        {
            return matrixList;
        }
        set
        {
            // Moves the subscription from the old collection to the new one and replaces null with
            // an empty collection. MarkChanged is called even when the same instance is assigned
            // again.
            if (matrixList != null) matrixList.CollectionChanged -= Property_CollectionChanged;
            matrixList = value ?? [];
            matrixList.CollectionChanged += Property_CollectionChanged;
            AttachTrackerToCollection(matrixList);
            MarkChanged();

        }
    }
}
