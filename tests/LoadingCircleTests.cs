using Xunit;

// The tests share the engine's static scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingCircleTests
{
    [Fact]
    public void FramesTurnTheCircleByRotateFactorDegreesASecond()
    {
        Program.Build();
        var angle = Program.Circle.transform.eulerAngles.z;

        Program.Input("wait 1");

        Assert.Equal(angle + Program.Circle.RotateFactor, Program.Circle.transform.eulerAngles.z, 3);
    }
}
