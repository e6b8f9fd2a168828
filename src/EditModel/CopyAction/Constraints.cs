/*
 * Wraps the list of Constraint elements and forwards changes from items present at assignment and
 * items added later.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.CopyAction
{
    [XmlRoot(ElementName = "Constraints")]
    public class Constraints: BaseEditModel
    {
		private ObservableCollection<Constraint> constraint = new ObservableCollection<Constraint>();

		public Constraints()
		{
			// Assigning through the setter attaches the handlers the field initializer alone
			// lacks.
			Constraint = new ObservableCollection<Constraint>();
		}

		[XmlElement(ElementName = "Constraint")]
		public ObservableCollection<Constraint> Constraint
		{
			get { return constraint; }
			set
			{
				// Items already in the assigned collection and items added later get a change
				// handler.
				ForwardItemChanges(value);
				value.CollectionChanged += (x,y) =>
				{
					// Removals and resets carry no NewItems, so nothing is forwarded.
					if (y.NewItems?.Count > 0)
					{
						ForwardItemChanges(y.NewItems);
					}
				};
				constraint = value;
			}
		}
	}
}
