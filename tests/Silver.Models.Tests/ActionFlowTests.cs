using Silver.Core;
using Silver.Models.Actions;
using Silver.Models.SilverModels;

namespace Silver.Models.Tests;

public class ActionFlowTests
{
    [Fact]
    public void F1_ValidatesAFlowChildrenFirst()
    {
        var alert = new AlertAction { Name = "Hi" };
        var ret = new ReturnAction { Name = "R" };
        var check = new IfAction { Name = "", Action = alert, SecondAction = ret };
        var user = new UserAction { Name = "Start", Action = check };

        var results = user.ValidateAll();

        Assert.Equal(new object[] { alert, ret, check, user }, results.Select(r => r.ResultObject));
        var ifResult = results[2];
        Assert.Equal(SilverActionResult.SilverActionsResults.InProgress, ifResult.Result);
        Assert.Contains(ifResult.Errors, e => e is not Warning && e.Message == "Name is not set!");
        Assert.Contains(ifResult.Errors, e => e is Warning && e.Message.Contains("does not have any condition"));
        Assert.Contains(results[3].Errors, e => e is not Warning && e.Message == "Target is not selected!");
    }

    [Fact]
    public void F1_PaginationParametersAreChecked()
    {
        var delete = new DeleteEntityListAction
        {
            Name = "Del",
            SkipParameter = new SilverParameter { ParameterType = SilverParameterType.Constant, Value = "-1" },
            TakeParameter = new SilverParameter { ParameterType = SilverParameterType.Constant, Value = "0" }
        };
        var messages = delete.Validate().Errors.Select(e => e.Message).ToList();
        Assert.Contains("Skip must be zero or greater.", messages);
        Assert.Contains("Take must be greater than zero.", messages);

        delete.TakeParameter.Value = "abc";
        delete.SkipParameter = null;
        messages = delete.Validate().Errors.Select(e => e.Message).ToList();
        Assert.Contains("Take must be a valid integer.", messages);
        Assert.DoesNotContain(messages, m => m.StartsWith("Skip"));
    }

    [Fact]
    public void F11_LaysOutAFlowGraph()
    {
        var alert = new AlertAction { Name = "A" };
        var ret = new ReturnAction { Name = "R" };
        var check = new IfAction { Name = "If", Action = alert, SecondAction = ret };
        var user = new UserAction { Name = "U", Action = check };

        user.SetChildPosition(0, 0);

        Assert.Equal(("0px", "250px"), (check.Position.Top, check.Position.Left));
        Assert.Equal(("0px", "500px"), (alert.Position.Top, alert.Position.Left));
        Assert.Equal(("200px", "500px"), (ret.Position.Top, ret.Position.Left));
    }
}
