/*
 * Pairs an input text, a display mask and an expected result, and offers a fixed list of sample
 * masks.
 */
namespace Silver.Models.ViewModels;

public class MaskModel
{
    public MaskModel()
    { }

    public MaskModel(string text, string mask, string result)
    {
        Text = text;
        Mask = mask;
        Result = result;
    }

    /// <summary>
    /// Each access builds a new list, and the Result strings are stored as given, not computed from
    /// Text and Mask.
    /// </summary>
    public static List<MaskModel> SampleMasks => new List<MaskModel>{
        new MaskModel("1", "000000", "000001"),
        new MaskModel("1", "####0", "1"),
        new MaskModel("-2.4", "-###0.00", "-2.400"),
        new MaskModel("1000.9", "#,##0+", "1,001+"),
        new MaskModel("-10.5", "$#,##0.00BDR", "$10.50 CR"),
        new MaskModel("5551212", "000-0000", "\"555-1212\" (Phone)"),
        new MaskModel("2359", "00:00", "\"23:59\" (Time)"),
        new MaskModel("-45", "###0", "45")
    };

    public string Text { get; set; }
    public string Mask { get; set; }
    public string Result { get; set; }

}
