// Stand-in for modbus.exe, the Modbus interface program: it runs until it is ended (at most ten minutes).
namespace Link.Cob.Stubs
{
    public static class Program
    {
        public static void Main()
        {
            System.Threading.Thread.Sleep(System.TimeSpan.FromMinutes(10));
        }
    }
}
