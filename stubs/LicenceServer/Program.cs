// Stand-in for the licence core server, which can't be had here: it always refuses.
// Usage: dotnet run --project stubs/LicenceServer -- http://127.0.0.1:5088/
namespace LicenceServer;

public static class Program
{
    public static void Main(string[] args)
    {
        using var server = new StandInServer(args.Length > 0 ? args[0] : "http://127.0.0.1:5088/");
        server.Start();
        Console.WriteLine($"Licence server stand-in (always refuses) listening on {server.Prefix}");
        Thread.Sleep(Timeout.Infinite);
    }
}
