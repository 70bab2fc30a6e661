// Stand-in for the valve units: mono UnitSimulator.exe LINE ADDRESS [ADDRESS ...]
// LINE is the pty end that socat links (the program opens the other end as its serial port).
namespace UnitSimulator
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: UnitSimulator LINE ADDRESS [ADDRESS ...]");
                return 2;
            }

            using Simulator simulator = new(args[0], args.Skip(1).Select(int.Parse));
            Console.WriteLine($"simulating units {string.Join(", ", args.Skip(1))} on {args[0]}; Ctrl+C ends");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
