/*
 * Anything holding menu items: an observable list of SilverMenuItem plus a Reordered method.
 */
using System.Collections.ObjectModel;
using System.Text.Json.Serialization;

namespace Silver.Models.SilverMenus
{
    public interface ISilverMenuItemContainer
    {
        ObservableCollection<SilverMenuItem> Items { get; set; }

        void Reordered();
    }
}
