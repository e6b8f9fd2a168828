/*
 * Holds a view's Periority level and RequiredOnly flag, raising PeriorityChanged on every set of
 * either, even when the value does not change.
 */
namespace Silver.Models.ViewModels;

public class BeViewPeriorityState
{
    public event Action? PeriorityChanged;

    private int periority = 1;
    private bool requiredOnly = false;

    public int Periority
    {
        get => periority;
        set
        {
            periority = value;
            PeriorityChanged?.Invoke();
        }
    }

    /// <summary>
    /// Levels 1 to 4 map to Key, Main, Most and All; any other number shows an empty string.
    /// </summary>
    public string PeriorityDisplay => Periority switch
    {
        1 => "Key",
        2 => "Main",
        3 => "Most",
        4 => "All",
        _ => ""
    };

    public bool RequiredOnly {
        get => requiredOnly;
        set { requiredOnly = value; PeriorityChanged?.Invoke(); }
    }
}
