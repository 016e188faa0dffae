/*
 * Runs the service program as a child process for each test, since xUnit builds a new class
 * instance per test, and calls its math and Mandelbrot endpoints over basic HTTP on local port
 * 8080. Each test starts only after one output line is read, and Dispose closes input, then waits
 * for exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using ComputationServices;
using WCFMandelbrotService;
using Xunit;

public class ServiceTests : IDisposable
{
    readonly Process program = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComputationServices.exe"))
    {
        UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
    });

    public ServiceTests()
    {
        // Blocks until the program writes its first line, so no call is made before it has printed
        // anything.
        program.StandardOutput.ReadLine();
    }

    static T Channel<T>(string service) =>
        new ChannelFactory<T>(new BasicHttpBinding(), "http://localhost:8080/" + service).CreateChannel();

    [Fact]
    public void AddReturnsTheSumAndWrapsAround()
    {
        var math = Channel<IMathService>("MathService");
        Assert.Equal(5, math.Add(2, 3));
        // Expects unchecked overflow, where int.MaxValue plus 1 wraps to int.MinValue.
        Assert.Equal(int.MinValue, math.Add(int.MaxValue, 1));
    }

    [Fact]
    public void GenerateMandelbrotRowCountsIterations()
    {
        var mandelbrot = Channel<IMandelbrotService>("MandelbrotService");
        Assert.Equal(new[] { 1, 2, 2, 2 }, mandelbrot.GenerateMandelbrotRow(0, 0, -0.5, 3, 4));
        Assert.Equal(new[] { 69887, 69887, 69887, 69887 }, mandelbrot.GenerateMandelbrotRow(2, 0, -0.5, 3, 4));
    }

    public void Dispose()
    {
        program.StandardInput.Close();
        program.WaitForExit();
    }
}
