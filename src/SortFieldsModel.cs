/*
 * Names one sort field and its direction, ascending by default; FullName and DisplayName join the
 * two.
 */
using System.ComponentModel;

namespace Silver.Models;

public class SortFieldsModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;
    public string Name { get; set; }
    public string Direction { get; set; } = "ascending";
    public string FullName { get => Name + Direction; }
    public string DisplayName { get => Name + " - " + Direction; }

    public void PropertyChange()
    {
        // Passes null event args, so handlers get no property name; the Name and Direction setters
        // do not call this.
        PropertyChanged?.Invoke(this, null);
    }
}
