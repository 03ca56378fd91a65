/*
 * Runs the built control-center executable under mono as a shared xUnit fixture, then checks it
 * and the Default page against that process. The service tests cover the write string, rotation
 * between read strings, the fault for a database with no nodes, and the order of the node list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using LoadBalancingTest;
using Xunit;

public class ControlCenter : IDisposable
{
    /// <summary>
    /// Static so that a test can call Restart while the fixture holds the same process; Dispose
    /// kills whichever instance is current.
    /// </summary>
    private static Process process;

    public ControlCenter() { Restart(); }

    public static void Restart()
    {
        process?.Kill();
        process?.WaitForExit();
        process = Process.Start(new ProcessStartInfo("mono",
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../src/Wcf_ControlCenter/bin/Wcf_ControlCenter.exe"))
            { UseShellExecute = false, RedirectStandardOutput = true });
        // Blocks until Main prints its address line, which happens only after host.Open, so calls
        // made after Restart reach a listening service.
        process.StandardOutput.ReadLine();
    }

    public void Dispose() { process.Kill(); }
}

public class JobTests : IClassFixture<ControlCenter>
{
    [Fact]
    public void ControlCenterGivesTheWriteNodeAndTheActiveReadNodesInTurn()
    {
        Assert.Equal("Server=127.0.0.1;Port=3306;Database=lbt;User ID=lbt;Password=lbt", AppUtilties.GetConnectionString(1, false));
        string[] reads = Enumerable.Range(0, 4).Select(i => AppUtilties.GetConnectionString(1, true)).ToArray();
        // Four reads that repeat with period two while neighbours differ show that the rotation
        // cycles over two distinct strings.
        Assert.Equal(reads.Take(2), reads.Skip(2));
        Assert.NotEqual(reads[0], reads[1]);
        Assert.Throws<FaultException>(() => AppUtilties.GetConnectionString(2, true));
        Assert.Equal("Write Read Read Read", string.Join(" ",
            new Service1Client("NetNamedPipeBinding_IService1").GetServerList().Select(n => n.GroupName)));
    }

    [Fact]
    public void DefaultShowsTheTimestampsAndTheRowsNewestFirst()
    {
        Default page = new Default();
        page.Initialize();
        Assert.Equal(5000, ((string)page.Context["sessionID"]).Count(c => c == '|'));
        Assert.Equal("3 c\n2 b\n1 a", page.Context["grid"].ToString());
    }

    [Fact]
    public void PageMethodsRunOnTheirConnections()
    {
        new Default();
        ControlCenter.Restart();
        Assert.ThrowsAny<Exception>(() => new Default());
        Default page = new Default();
        page.UpdateData();
        Task.Run(() => new Default().UpdateData()).Wait();
        page.SelectData(AppUtilties.GetConnectionString(1, true));
        Assert.ThrowsAny<Exception>(() => page.SelectData("Server=127.0.0.1;Port=1"));
    }
}
