// The phone's part, a stand-in: starts the app on the page given (MainPage by default) and takes
// the commands listed in README.md from standard input, one a line, until the input ends.
using System;

namespace PhoneHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Phone phone = new Phone();
            phone.Start(args.Length > 0 ? args[0] : "/MainPage.xaml");
            string line;
            while (!phone.Closed && (line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "") continue;
                Console.WriteLine("> " + line.Trim());
                phone.Do(line.Trim());
            }
            phone.Close();
        }
    }
}
