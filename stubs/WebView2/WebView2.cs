// Stand-in for Microsoft.Web.WebView2 (WinForms control and Core types): a browser that
// shows nothing, keeps the last page and the scripts it is given, and reports each navigation
// as completed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        public CoreWebView2 CoreWebView2 { get; private set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; }
        public double ZoomFactor { get; set; } = 1;

        /// <summary>The last HTML page navigated to.</summary>
        public string LastPage { get; internal set; }

        /// <summary>Every script asked to run, in order.</summary>
        public List<string> Scripts { get; } = new List<string>();

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>
        /// Completes at once and ignores the environment here, whereas WebView2 starts its browser
        /// process asynchronously.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2(this);
            return Task.CompletedTask;
        }

        public void NavigateToString(string htmlContent) => CoreWebView2.NavigateToString(htmlContent);

        public Task<string> ExecuteScriptAsync(string script)
        {
            Scripts.Add(script);
            // Each script gives the JSON text null here without being run, unlike WebView2, which
            // returns the script's result as JSON.
            return Task.FromResult("null");
        }

        /// <summary>Delivers a message as the page's script would post it.</summary>
        public void PostWebMessageFromPage(string message) =>
            Raise(() => WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(message)));

        internal void Navigated() =>
            Raise(() => NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs()));

        // Like the browser, events arrive later on the UI thread when there is a window for them.
        void Raise(Action a)
        {
            if (IsHandleCreated)
                BeginInvoke(a);
            else
                a();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2EnvironmentOptions { }
    public class CoreWebView2CreationProperties { }

    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
            => Task.FromResult(new CoreWebView2Environment());
    }

    public enum CoreWebView2HostResourceAccessKind { Deny, Allow, DenyCors }

    public enum CoreWebView2WebErrorStatus { Unknown }

    public class CoreWebView2
    {
        readonly WinForms.WebView2 view;
        internal CoreWebView2(WinForms.WebView2 view) { this.view = view; }

        /// <summary>Host name to folder mappings that were set.</summary>
        public Dictionary<string, string> VirtualHosts { get; } = new Dictionary<string, string>();

        public void NavigateToString(string htmlContent)
        {
            view.LastPage = htmlContent;
            view.Navigated();
        }

        /// <summary>
        /// The access kind is ignored; only the folder is recorded.
        /// </summary>
        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
            => VirtualHosts[hostName] = folderPath;

        public Task<string> ExecuteScriptAsync(string javaScript) => view.ExecuteScriptAsync(javaScript);
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        readonly string message;
        internal CoreWebView2WebMessageReceivedEventArgs(string message) { this.message = message; }
        public string TryGetWebMessageAsString() => message;
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Each navigation reports success in this stub, while WebView2 gives false and an error
        /// status when a page fails to load.
        /// </summary>
        public bool IsSuccess => true;
        public CoreWebView2WebErrorStatus WebErrorStatus => CoreWebView2WebErrorStatus.Unknown;
    }
}
