/*
 * Two xUnit tests run Program with a launch argument and input commands: a START launch sets
 * ZGTC.iNTC and lets later inputs change Program.Points.text, while a STOP launch leaves it at
 * "Points".
 */
using com.quatemex.booster;
using Xunit;

public class PointsMessageTests
{
    [Fact]
    public void StartShowsThePointsMessageAndThePluginsCallbacksChangeIt()
    {
        Program.Build("JSON=START");

        Assert.True(ZGTC.iNTC);
        Assert.Equal("Points", Program.Points.text);
        Program.Input("wait 2");
        Assert.Equal(ChangeCMTextScript.CM_text, Program.Points.text);
        Program.Input("MCNR");
        Assert.Equal(ChangeCMTextScript.CM_NoResponse_Text, Program.Points.text);
        Program.Input("MCR");
        Assert.Equal(ChangeCMTextScript.CM_text, Program.Points.text);
    }

    [Fact]
    public void AnotherLaunchLeavesTheTextAndHandsNothingToThePlugin()
    {
        // These static fields keep their values between tests in one run, so they are cleared
        // first to keep the START test from deciding these asserts.
        ZGTC.iNTC = false;
        ZGTC.Tch = null;

        Program.Build("JSON=STOP");
        Program.Input("wait 2");

        Assert.Equal("Points", Program.Points.text);
        Assert.False(ZGTC.iNTC);
        Assert.Null(ZGTC.Tch);
    }
}
