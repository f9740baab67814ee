using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using PhoneHost;
using Xunit;

// Application.Current and the phone's State are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsPhoneApplication1.Tests
{
    /// <summary>
    /// Starts the app in the phone stand-in and types host commands, as a user does from the
    /// README's start command; what the app prints (message boxes, mail) is caught.
    /// </summary>
    public sealed class Session : IDisposable
    {
        private readonly StringWriter output = new StringWriter();
        private readonly TextWriter console = Console.Out;
        public readonly Phone Phone = new Phone();

        public Session(string address = "/MainPage.xaml")
        {
            Console.SetOut(output);
            Phone.Start(address);
        }

        /// <summary>Runs the commands, split on ';', and returns what they printed.</summary>
        public string Do(string commands)
        {
            int start = output.GetStringBuilder().Length;
            foreach (string command in commands.Split(';')) Phone.Do(command.Trim());
            return output.ToString().Substring(start);
        }

        /// <summary>Taps each space-separated key, by name or caption.</summary>
        public string Taps(string keys)
        {
            return Do("tap " + keys.Replace(" ", ";tap "));
        }

        public string Text(string name)
        {
            object element = Phone.Page.FindName(name);
            return element is TextBlock ? ((TextBlock)element).Text : (string)((Button)element).Content;
        }

        public T Get<T>(string name) { return (T)Phone.Page.FindName(name); }

        public App App { get { return (App)Application.Current; } }

        public void Dispose()
        {
            Phone.Close();
            Console.SetOut(console);
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
                if (store.FileExists("options.dat")) store.DeleteFile("options.dat");
        }
    }
}
