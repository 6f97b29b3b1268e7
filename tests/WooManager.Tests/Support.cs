/*
 * Shared fixtures for the whole run. Ui owns one STA thread running a message loop around a hidden
 * host form; Run marshals delegates onto it through Control.Invoke, and the other helpers poll
 * conditions, read non-public fields by reflection and raise clicks. Store launches the store
 * server and a pyftpdlib FTP server as child processes once per process, waits for their ports,
 * and points LocalConfig at them. Parallel test runs are turned off for the assembly because Ui,
 * Store, LocalConfig.Instancia and the service cache are all static.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QuameRa.Forms.Base.Local;
using WooManager.Service;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WooManager.Tests
{
    /// <summary>
    /// One UI thread with a running message loop for the whole run; tests run their form code on it.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Created on the UI thread, so every Invoke through it runs on that thread.
        /// </summary>
        private static readonly Form host;

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Form created = null;
            var thread = new Thread(() =>
            {
                created = new Form();
                // Reading Handle forces the window handle to be created now, on this thread;
                // Invoke needs an existing handle.
                var handle = created.Handle;
                // Signals only after the handle exists, so host is never handed out before it can
                // be invoked.
                ready.Set();
                // Runs a message loop with no main form, so it lasts until the process ends;
                // IsBackground keeps the thread from holding the process open.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // The static constructor runs once, so every test shares this single thread and form.
            ready.WaitOne();
            host = created;
        }

        /// <summary>
        /// Invoke blocks until the delegate finishes on the UI thread, and an exception thrown
        /// there reaches the caller, so asserts inside still fail the test.
        /// </summary>
        public static T Run<T>(Func<T> f) => (T)host.Invoke(f);

        public static void Run(Action a) => host.Invoke(a);

        public static void WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked on the UI thread while the 100 ms sleep happens on the test
            // thread, so the message loop keeps running between checks; the default limit is 20
            // seconds.
            while (!Run(condition))
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    throw new TimeoutException("Condition not met in time");
                Thread.Sleep(100);
            }
        }

        public static T Field<T>(object o, string name)
        {
            // Walks up the base classes, because GetField on a derived type does not return
            // private fields declared in a base type.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>The text of the form's status label.</summary>
        public static string Status(Control form) => Field<Label>(form, "labelStatus").Text;

        /// <summary>Waits until the status label leaves <paramref name="previous"/> and the progress ring is hidden.</summary>
        public static void WaitStatus(Control form, string previous)
        {
            WaitFor(() => Status(form) != previous && !Field<Control>(form, "circularProgressBar1").Visible);
        }

        /// <summary>Raises the control's Click as a mouse click would, visible or not.</summary>
        public static void Click(Control c)
        {
            // OnClick is protected, so it is called through reflection; it runs on the calling
            // thread, which is why tests call this inside Ui.Run.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>
    /// The stand-in store and the FTP server for the run, and LocalConfig pointed at them.
    /// </summary>
    public static class Store
    {
        public const int Port = 18089, FtpPort = 12121;
        public static readonly string Url = "http://127.0.0.1:" + Port;
        /// <summary>
        /// The process id in the folder name keeps separate test processes from sharing one data
        /// folder.
        /// </summary>
        public static readonly string Data = Path.Combine(Path.GetTempPath(), "woomanager-tests-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// gate and started make Start launch the servers at most once, even when constructors call
        /// it repeatedly.
        /// </summary>
        private static readonly object gate = new object();
        private static bool started;

        public static void Start()
        {
            lock (gate)
            {
                if (!started)
                {
                    // Five levels up from the test output folder is taken as the root that holds
                    // stubs/.
                    string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
                    Directory.CreateDirectory(Path.Combine(Data, "ftp"));
                    // --ftp-dir and --media put the server's files under Data, and --ftp-path
                    // /uploads matches the FTPUrlPath that Configure sets.
                    var store = Process.Start(new ProcessStartInfo("mono", $"{root}/stubs/StoreServer/bin/Debug/net48/StoreServer.exe --port {Port} --ftp-dir {Data}/ftp --ftp-path /uploads --media {Data}/media") { UseShellExecute = false, RedirectStandardOutput = true });
                    var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {FtpPort} -w -d {Data}/ftp -u woo -P woo") { UseShellExecute = false, RedirectStandardError = true });
                    // Reading stderr asynchronously keeps the redirected pipe drained, so the FTP
                    // process cannot stall on a full buffer.
                    ftp.BeginErrorReadLine();
                    // At process exit, both servers are killed and Data is removed with every
                    // uploaded file.
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => { store.Kill(); ftp.Kill(); Directory.Delete(Data, true); };
                    WaitPort(Port);
                    WaitPort(FtpPort);
                    // Set only after both ports accept connections.
                    started = true;
                }
                // Runs on every Start, so each test begins with these settings even if an earlier
                // test changed them.
                Configure();
            }
        }

        public static void Configure()
        {
            var config = LocalConfig.Instancia;
            config.ApiUrl = Url;
            config.ApiKey = "ck_woomanager";
            config.ApiSecret = "cs_woomanager";
            config.HeaderAuth = true;
            config.AbrirEmAbas = true;
            // With a page size of 2, any listing of more than two records takes several pages.
            config.RegistrosPorPagina = 2;
            config.TempoDeCacheMinutos = 5;
            config.FtpHost = "127.0.0.1:" + FtpPort;
            config.FtpUser = "woo";
            config.FTPSenha = "woo";
            config.FTPUrlPath = Url + "/uploads";
            config.RedimensionarNovasImagens = false;
            LocalConfig.Save();
            // Cleared so that data fetched under earlier settings is not reused.
            WooCommerceService.LimparCache();
        }

        private static void WaitPort(int port)
        {
            // Up to 100 attempts 100 ms apart, about 10 seconds, before giving up.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("Port " + port + " did not open");
        }

        /// <summary>
        /// Takes its settings from the arguments, not from LocalConfig, so auth tests can vary the
        /// secret and the header mode.
        /// </summary>
        public static WooCommerceService Service(string secret = "cs_woomanager", bool header = true) => new WooCommerceService(Url, "ck_woomanager", secret, header);
    }
}
