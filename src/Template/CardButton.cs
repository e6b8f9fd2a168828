/*
 * Button card whose Action string names a BeViewButtonMode value and defaults to Edit; each setter
 * stores its value and raises PropertyChange. GetButtonMode parses Action back into the enum, and
 * GetModesList returns the enum names as the choices for Action.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Silver.Models.Template;
public class CardButton : BaseCardWithStyle
{
    private string text;
    private string beforeIcon;
    private string afterIcon;
    private string action = nameof(BeViewButtonMode.Edit);
    private bool defaultStyle = true;
    private string actionSource;

    public string Text
    {
        get => text; set
        {
            text = value;
            PropertyChange();
        }
    }
    public string BeforeIcon
    {
        get => beforeIcon; set
        {
            beforeIcon = value;
            PropertyChange();
        }
    }

    public bool DefaultStyle
    {
        get => defaultStyle; set
        {
            defaultStyle = value;
            PropertyChange();
        }
    }
    public string AfterIcon
    {
        get => afterIcon; set
        {
            afterIcon = value;
            PropertyChange();
        }
    }

    public string Action
    {
        get => action; set
        {
            action = value;
            PropertyChange();
        }
    }
    public string ActionSource {
        get=> actionSource;
        set
        {
            actionSource = value;
            PropertyChange();
        }
    }

    /// <summary>
    /// Enum.Parse here is case-sensitive and throws if Action is null or is neither a mode name nor
    /// a number. A numeric string such as "4" parses to Save, and any other integer string also
    /// parses, even one that matches no named mode.
    /// </summary>
    public BeViewButtonMode GetButtonMode()
    {
        return (BeViewButtonMode)Enum.Parse(typeof(BeViewButtonMode), Action);

    }

    /// <summary>
    /// The names come back in the order of the enum values, Add through Reply.
    /// </summary>
    public static List<string> GetModesList() => Enum.GetNames(typeof(BeViewButtonMode)).ToList();
    public enum BeViewButtonMode : int
    {
        Add = 0,
        Edit = 1,
        Cancel = 2,
        Delete = 3,
        Save = 4,
        SaveAndCopy = 5,
        MakeACopy = 6,
        SaveAndNew = 7,
        Reply = 8
    }
}
