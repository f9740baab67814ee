// Stand-in for the Windows Phone parts the app calls: the page, the frame with its back stack and
// navigation, the application service with its lifetime events and State, and the e-mail task.
// The phone itself (start, taps, turning, tombstoning) is played by stubs/PhoneHost.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public enum PageOrientation { None = 0, Portrait = 1, Landscape = 2, PortraitUp = 5, PortraitDown = 9, LandscapeLeft = 18, LandscapeRight = 34 }

    public enum SupportedPageOrientation { Portrait = 1, Landscape = 2, PortraitOrLandscape = 3 }

    public class OrientationChangedEventArgs : EventArgs
    {
        public OrientationChangedEventArgs(PageOrientation orientation) { Orientation = orientation; }
        public PageOrientation Orientation { get; private set; }
    }

    public class PhoneApplicationPage : Page
    {
        public PageOrientation Orientation { get; set; } = PageOrientation.Portrait;
        public SupportedPageOrientation SupportedOrientations { get; set; } = SupportedPageOrientation.Portrait;
        public NavigationService NavigationService { get; internal set; }
        public event EventHandler<OrientationChangedEventArgs> OrientationChanged;
        public event EventHandler<CancelEventArgs> BackKeyPress;

        protected virtual void OnBackKeyPress(CancelEventArgs e) { }

        protected virtual void OnOrientationChanged(OrientationChangedEventArgs e)
        {
            if (OrientationChanged != null) OrientationChanged(this, e);
        }

        /// <summary>The hardware back key: true when the page cancelled it.</summary>
        internal bool PressBack()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BackKeyPress != null) BackKeyPress(this, e);
            OnBackKeyPress(e);
            return e.Cancel;
        }

        /// <summary>Turns the page if its SupportedOrientations allow it; false when they don't.</summary>
        internal bool Turn(bool landscape)
        {
            SupportedPageOrientation needed = landscape ? SupportedPageOrientation.Landscape : SupportedPageOrientation.Portrait;
            if ((SupportedOrientations & needed) == 0) return false;
            bool isLandscape = (Orientation & PageOrientation.Landscape) != 0;
            if (isLandscape == landscape) return true;
            Orientation = landscape ? PageOrientation.LandscapeLeft : PageOrientation.PortraitUp;
            OnOrientationChanged(new OrientationChangedEventArgs(Orientation));
            return true;
        }
    }

    /// <summary>
    /// Holds the page shown and the back stack. A page is created from the embedded markup whose
    /// file name is the address and whose x:Class names the page's class. A navigation asked for
    /// while one runs (from a Loaded handler, say) runs after it, as the phone's does.
    /// </summary>
    public class PhoneApplicationFrame : ContentControl
    {
        private class Entry
        {
            public Uri Source;
            public PhoneApplicationPage Page;
        }

        private readonly List<Entry> backStack = new List<Entry>();
        private readonly Queue<Action> pending = new Queue<Action>();
        private readonly NavigationService service;
        private Entry current;
        private bool navigating;

        public PhoneApplicationFrame() { service = new NavigationService(this); }

        public event NavigatedEventHandler Navigated;
        public event NavigationFailedEventHandler NavigationFailed;

        public Uri Source { get { return current == null ? null : current.Source; } }
        public bool CanGoBack { get { return backStack.Count > 0; } }

        /// <summary>
        /// On the phone, navigation is asynchronous: Navigate returns before the page is shown.
        /// This stub creates and shows the page before returning, and only defers it when another
        /// navigation is already running.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Run(() =>
            {
                PhoneApplicationPage page;
                try
                {
                    page = CreatePage(source);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[Navigation failed] " + source.OriginalString + ": " + (ex.InnerException ?? ex).Message);
                    if (NavigationFailed != null) NavigationFailed(this, new NavigationFailedEventArgs { Uri = source, Exception = ex });
                    return;
                }
                if (current != null) backStack.Add(current);
                Show(new Entry { Source = source, Page = page });
            });
            return true;
        }

        public void GoBack()
        {
            if (backStack.Count == 0) throw new InvalidOperationException("No entry in the back stack to go back to.");
            Run(() =>
            {
                Entry previous = backStack[backStack.Count - 1];
                backStack.RemoveAt(backStack.Count - 1);
                Show(previous);
            });
        }

        /// <summary>Addresses of the back stack, oldest first, then the page shown.</summary>
        internal List<Uri> History()
        {
            List<Uri> uris = backStack.ConvertAll(e => e.Source);
            if (current != null) uris.Add(current.Source);
            return uris;
        }

        /// <summary>After tombstoning: the back stack as addresses only, and the page it was on made anew.</summary>
        internal void Restore(List<Uri> history)
        {
            for (int i = 0; i < history.Count - 1; i++) backStack.Add(new Entry { Source = history[i] });
            Run(() => Show(new Entry { Source = history[history.Count - 1] }));
        }

        private void Run(Action navigation)
        {
            pending.Enqueue(navigation);
            if (navigating) return;
            navigating = true;
            try
            {
                while (pending.Count > 0) pending.Dequeue()();
            }
            finally
            {
                navigating = false;
                pending.Clear();
            }
        }

        private void Show(Entry entry)
        {
            if (entry.Page == null) entry.Page = CreatePage(entry.Source);
            current = entry;
            entry.Page.NavigationService = service;
            Content = entry.Page;
            // Pages get no OnNavigatedTo or OnNavigatedFrom call here, unlike on the phone; only
            // the frame's Navigated event and the page's Loaded event are raised.
            if (Navigated != null) Navigated(this, new NavigationEventArgs(entry.Page, entry.Source));
            entry.Page.RaiseLoaded();
        }

        private static PhoneApplicationPage CreatePage(Uri source)
        {
            // The query string is cut off for the lookup and kept nowhere. Pages here get no
            // navigation parameters, unlike the phone, where Page.NavigationContext.QueryString
            // holds them.
            string file = source.OriginalString.Split('?')[0].TrimStart('/');
            Assembly app = Application.Current.GetType().Assembly;
            using (Stream markup = app.GetManifestResourceStream(file))
            {
                if (markup == null) throw new InvalidOperationException("No page at " + source.OriginalString);
                Type page = app.GetType(XamlLoader.ClassOf(markup), true);
                return (PhoneApplicationPage)Activator.CreateInstance(page);
            }
        }
    }
}

namespace System.Windows.Navigation
{
    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri) { Content = content; Uri = uri; }
        public object Content { get; private set; }
        public Uri Uri { get; private set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
        public Uri Uri { get; set; }
        public bool Handled { get; set; }
    }

    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame) { this.frame = frame; }

        public bool CanGoBack { get { return frame.CanGoBack; } }
        public Uri Source { get { return frame.Source; } set { frame.Navigate(value); } }
        public bool Navigate(Uri source) { return frame.Navigate(source); }
        public void GoBack() { frame.GoBack(); }
    }
}

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { }
    public class DeactivatedEventArgs : EventArgs { }

    /// <summary>The app's lifetime events and its transient State, which outlives the App across tombstoning.</summary>
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
            State = new Dictionary<string, object>();
        }

        public static PhoneApplicationService Current { get; private set; }
        public IDictionary<string, object> State { get; private set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void RaiseLaunching() { if (Launching != null) Launching(this, new LaunchingEventArgs()); }
        internal void RaiseClosing() { if (Closing != null) Closing(this, new ClosingEventArgs()); }
        internal void RaiseActivated() { if (Activated != null) Activated(this, new ActivatedEventArgs()); }
        internal void RaiseDeactivated() { if (Deactivated != null) Deactivated(this, new DeactivatedEventArgs()); }
    }
}

namespace Microsoft.Phone.Tasks
{
    /// <summary>Prints the message the phone's mail app would open with.</summary>
    public class EmailComposeTask
    {
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        public void Show()
        {
            Console.WriteLine("[Email] To: " + To + " | Cc: " + Cc + " | Subject: " + Subject + " | Body: " + Body);
        }
    }
}
