/*
 * Checks two widget helpers: ImagePosition turns a pattern pixel's channels into an axis, and
 * MessageServer sends status text and parent-window commands over a named pipe. For the pipe case
 * the test opens the pipe server itself, starts the send on another task and reads everything that
 * arrives.
 */
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using ECProgressWidget;
using ECWidgets;
using Xunit;

public class ECWidgetsTests
{
    [Fact]
    public void PatternColourPicksTheAxisOfTheStrongestChannel()
    {
        // The widget buttons pass the pattern pixel's channels in blue, green, red order.
        Assert.Equal(Axis.X, new ImagePosition(10, 20, 200, true, true).Axis);
        Assert.Equal(Axis.Z, new ImagePosition(200, 20, 10, true, true).Axis);
        // A tie between the two strongest channels is over no arrow.
        Assert.Equal(Axis.NONE, new ImagePosition(10, 200, 200, true, true).Axis);
    }

    [Fact]
    public void StatusTextAndParentReachTheMessageWindowPipe()
    {
        Assert.Equal("Loading part", ReceiveOne(() => MessageServer.ShowMessage("Loading part")));
        // 0x1234 is 4660 in decimal, so the window handle goes over the pipe as decimal text right
        // after ParentCommand.
        Assert.Equal(MessageServer.ParentCommand + "4660", ReceiveOne(() => MessageServer.SetMessageWindowParent(new System.IntPtr(0x1234))));
    }

    private static string ReceiveOne(System.Action send)
    {
        // The server end is created before the sender starts, so the sender's connect has a pipe
        // to reach.
        using (NamedPipeServerStream pipe = new NamedPipeServerStream(MessageServer.PipeName, PipeDirection.In))
        {
            Task sender = Task.Run(send);
            pipe.WaitForConnection();
            using (StreamReader reader = new StreamReader(pipe))
            {
                // ReadToEnd returns only once the sender closes its end, so each send has to be
                // one whole connection.
                string text = reader.ReadToEnd();
                sender.Wait();
                return text;
            }
        }
    }
}
