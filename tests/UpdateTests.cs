/*
 * Drives the firmware and master-database updates against a local server run by a python3 script
 * from the repository's stubs folder. UpdateServerFixture finds that folder by walking up from the
 * test binaries. It reuses a server already listening on the port named by UPDATE_SERVER_PORT, and
 * otherwise starts its own on a free port. Each UpdateTests instance moves the machine-wide
 * updater and database folders aside and points the settings at that server, a temporary user
 * folder and a copied card; Dispose restores all of it. RunWork runs a progress form's work
 * directly, while UpdateMessageCatcher closes any message boxes that appear and records their
 * texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

/// <summary>
/// The update server stand-in (stubs/update_server) on 127.0.0.1: the one .ci/run started when
/// UPDATE_SERVER_PORT names it, else one started here on a free port and stopped at the end.
/// </summary>
public sealed class UpdateServerFixture : IDisposable
{
    public readonly string StubDir;
    public readonly int Port;
    private readonly Process server;

    public UpdateServerFixture()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // The loop climbs one parent folder at a time; trimming the trailing separator makes
        // GetDirectoryName return the parent instead of the same folder.
        while (!File.Exists(Path.Combine(dir, "stubs", "update_server", "serve.py")))
            dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
        StubDir = Path.Combine(dir, "stubs", "update_server");

        int port;
        // An outside server is used only when something already accepts connections on that port;
        // server then stays null, so Dispose leaves that server running.
        if (int.TryParse(Environment.GetEnvironmentVariable("UPDATE_SERVER_PORT"), out port) && IsListening(port))
        {
            Port = port;
            return;
        }
        Port = FreePort();
        server = Start(Port, StubDir);
    }

    /// <summary>
    /// Starts the stand-in's server on the port, serving the folder, and waits until it listens.
    /// </summary>
    public Process Start(int port, string folder)
    {
        // Using exec makes python3 replace the shell, so the returned process is the server itself
        // and Kill stops it. The script path, port and folder arrive as $0, $1 and $2, and all
        // output is discarded.
        ProcessStartInfo info = new ProcessStartInfo("/bin/sh",
            "-c 'exec /usr/bin/python3 \"$0\" \"$1\" \"$2\" >/dev/null 2>&1' '" + Path.Combine(StubDir, "serve.py") + "' " + port + " '" + folder + "'");
        info.UseShellExecute = false;
        Process process = Process.Start(info);
        // The loop polls every 100 ms for up to 100 tries, about ten seconds, and returns the
        // process even if the port never starts listening.
        for (int i = 0; i < 100 && !IsListening(port); i++) Thread.Sleep(100);
        return process;
    }

    public static int FreePort()
    {
        // Binding to port 0 lets the operating system choose a free port, which is released again
        // before the method returns.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static bool IsListening(int port)
    {
        try
        {
            using (TcpClient client = new TcpClient()) { client.Connect(IPAddress.Loopback, port); }
            return true;
        }
        catch (SocketException) { return false; }
    }

    public void Dispose()
    {
        // Only a server this fixture started is killed, and the wait for it to exit is capped at
        // five seconds.
        if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(5000); }
    }
}

/// <summary>
/// Closes the message boxes that the work shows and keeps their texts, so no test blocks on one.
/// </summary>
sealed class UpdateMessageCatcher : IDisposable
{
    /// <summary>
    /// The catcher's thread adds entries under a lock on this list, and the test reads them after
    /// Dispose.
    /// </summary>
    public readonly List<string> Texts = new List<string>();
    /// <summary>
    /// The field is volatile so the loop sees the write from Dispose without further
    /// synchronization.
    /// </summary>
    private volatile bool stop;
    private readonly Thread thread;

    public UpdateMessageCatcher()
    {
        thread = new Thread(Run) { IsBackground = true };
        thread.Start();
    }

    private void Run()
    {
        while (!stop)
        {
            try
            {
                // OpenForms is copied to an array because closing forms changes the collection;
                // any exception from racing with the UI thread is swallowed, and the scan repeats.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Visible || !form.IsHandleCreated) continue;
                    // Only forms whose type is named MessageBoxForm and the browser confirmation
                    // dialog are caught; every other window is left open.
                    if (form.GetType().Name != "MessageBoxForm" && !(form is ExecBrowserConfirm)) continue;
                    // The text comes from the private msgbox_text field through reflection. Forms
                    // without that field, such as ExecBrowserConfirm, are recorded by their type
                    // name.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    lock (Texts) Texts.Add(text != null ? (string)text.GetValue(form) : form.GetType().Name);
                    // BeginInvoke closes the form on its own UI thread, and the pause gives it
                    // time to close so the next pass does not record the same box twice.
                    form.BeginInvoke(new MethodInvoker(form.Close));
                    Thread.Sleep(300);
                }
            }
            catch (Exception) { }
            Thread.Sleep(50);
        }
    }

    /// <summary>
    /// Dispose waits at most two seconds for the thread to finish.
    /// </summary>
    public void Dispose() { stop = true; thread.Join(2000); }
}

/// <summary>
/// Update Master HPDB and Update Firmware against the update server stand-in. The program keeps
/// its updater and database folders under the common application data folder; the tests move
/// what is there aside and put it back at the end.
/// </summary>
public class UpdateTests : IClassFixture<UpdateServerFixture>, IDisposable
{
    private readonly UpdateServerFixture server;
    private readonly string dir = Path.Combine(Path.GetTempPath(), "update_" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Both folders sit under the common application data folder, shared by every run on the
    /// machine.
    /// </summary>
    private readonly string[] appDirs = { SntlFile.GetAppUpdaterDirName(), SntlFile.GetAppHpdbDirName() };
    /// <summary>
    /// Field initializers run before the constructor body, so these are the settings as they were
    /// before the constructor overwrites them; Dispose writes them back.
    /// </summary>
    private readonly string[] savedSettings = { HomePatrol_Sentinel.Properties.Settings.Default.UpdateServer,
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder, HomePatrol_Sentinel.Properties.Settings.Default.LastProfile };

    public UpdateTests(UpdateServerFixture server)
    {
        this.server = server;
        Directory.CreateDirectory(dir);
        foreach (string appDir in appDirs)
        {
            // An existing folder is parked in the temporary folder under "saved_" plus its name,
            // and an empty one is created in its place.
            if (Directory.Exists(appDir)) Directory.Move(appDir, Path.Combine(dir, "saved_" + Path.GetFileName(appDir)));
            Directory.CreateDirectory(appDir);
        }
        HomePatrol_Sentinel.Properties.Settings.Default.UpdateServer = "127.0.0.1:" + server.Port;
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = Path.Combine(dir, "user");
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = "Default";
        SntlFile.UserRoot = Path.Combine(dir, "user");
        SntlFile.CreateUserDir();
        // The card is copied from the stubs tree so tests can edit scanner.inf and firmware files
        // without touching the source.
        FileLib.CopyDirectory(Path.Combine(server.StubDir, "..", "card"), Path.Combine(dir, "card"));
        SntlFile.TargetRoot = Path.Combine(dir, "card", Model.sdRoot);
    }

    public void Dispose()
    {
        // Clearing the master database keeps data installed by an update from carrying into the
        // next test.
        Database.MasterDatabase.Clear();
        HomePatrol_Sentinel.Properties.Settings.Default.UpdateServer = savedSettings[0];
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = savedSettings[1];
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = savedSettings[2];
        foreach (string appDir in appDirs)
        {
            // The test's folder is removed before the saved one moves back, because Directory.Move
            // fails when the destination exists.
            FileLib.ForceDeleteDirectory(appDir);
            string saved = Path.Combine(dir, "saved_" + Path.GetFileName(appDir));
            if (Directory.Exists(saved)) Directory.Move(saved, appDir);
        }
        FileLib.ForceDeleteDirectory(dir);
    }

    private string ServerFile(string name)
    {
        return Path.Combine(server.StubDir, "BCDx36HP", name);
    }

    /// <summary>
    /// Runs the form's work as its progress box runs it; the outcome is the worker's result
    /// (null when it completed) or "cancelled".
    /// </summary>
    private static string RunWork(ProgressBox form)
    {
        BackgroundWorker worker = new BackgroundWorker();
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;
        DoWorkEventArgs args = new DoWorkEventArgs(null);
        // AsynchronizeMain is called directly with the worker the progress box would supply, and
        // args holds the outcome when it returns; a true Cancel takes priority over Result.
        form.AsynchronizeMain(worker, args);
        return args.Cancel ? "cancelled" : (string)args.Result;
    }

    [Fact]
    public void UpdateHpdbReconstructsTheNewerDatabaseThenSaysItIsTheNewest()
    {
        UpdateHpdbForm form = new UpdateHpdbForm();
        using (UpdateMessageCatcher messages = new UpdateMessageCatcher())
        {
            // A null result with no message boxes means the download and reconstruction finished
            // without prompting.
            Assert.Null(RunWork(form));
            Assert.Empty(messages.Texts);
        }
        // After installing a database the form asks for reinitialization, and the downloaded
        // archive stays in the updater folder.
        Assert.True(form.IsInitializeRequest());
        Assert.True(File.Exists(Path.Combine(SntlFile.GetAppUpdaterDirName(), "MasterHpdb_12_01_2026.gz")));
        // The states and systems come from the server's master file, in that order.
        Assert.Equal(new[] { "Alpha State", "Beta State" }, Database.MasterDatabase.StateList.Select(s => s.NameTag.ToString()));
        Assert.Equal(new[] { "Alpha State Services", "North County Fire" },
                     Database.MasterDatabase.StateList[0].hpdbSystemList.Select(s => s.NameTag.ToString()));

        UpdateHpdbForm again = new UpdateHpdbForm();
        using (UpdateMessageCatcher messages = new UpdateMessageCatcher())
        {
            // A second run finds nothing newer, so the work cancels, shows only the
            // newest-database message and asks for no reinitialization.
            Assert.Equal("cancelled", RunWork(again));
            Assert.Equal(new[] { SentinelMessage.GetMessage(SntlMsgId.CurrentDbNewest) }, messages.Texts);
        }
        Assert.False(again.IsInitializeRequest());
    }

    [Fact]
    public void UpdateHpdbFailsWhenTheServerIsStopped()
    {
        // No server listens on a port that was just found free, so the connection fails. The
        // result is an error text rather than a cancellation, and the updater folder stays empty.
        HomePatrol_Sentinel.Properties.Settings.Default.UpdateServer = "127.0.0.1:" + UpdateServerFixture.FreePort();
        UpdateHpdbForm form = new UpdateHpdbForm();
        string result = RunWork(form);
        Assert.NotNull(result);
        Assert.NotEqual("cancelled", result);
        Assert.False(form.IsInitializeRequest());
        Assert.Empty(Directory.GetFiles(SntlFile.GetAppUpdaterDirName()));
    }

    [Fact]
    public void UpdateHpdbAsksAboutANewerProgramAndRefusesAnUnsignedDatabase()
    {
        // A separate folder, served by a second server process on its own port, offers a program
        // file and a gzip master file that holds only a header.
        string folder = Path.Combine(dir, "server");
        Directory.CreateDirectory(Path.Combine(folder, "BCDx36HP"));
        File.WriteAllText(Path.Combine(folder, "BCDx36HP", "UBCD3600XLT_Sentinel_V1_03_00.app"), "newer program");
        string text = Path.Combine(dir, "unsigned.txt");
        File.WriteAllText(text, "TargetModel\tBCDx36HP\nFormatVersion\t1.00\n");
        // The unsigned database is refused with the invalid-file text, and neither the updater
        // folder nor the database folder keeps any file.
        GzCompression.Compress(text, Path.Combine(folder, "BCDx36HP", "MasterHpdb_12_24_2026.gz"));
        int port = UpdateServerFixture.FreePort();
        Process other = server.Start(port, folder);
        try
        {
            HomePatrol_Sentinel.Properties.Settings.Default.UpdateServer = "127.0.0.1:" + port;
            UpdateHpdbForm form = new UpdateHpdbForm();
            using (UpdateMessageCatcher messages = new UpdateMessageCatcher())
            {
                Assert.Equal("Downloaded file is invalid.", RunWork(form));
                // The program file brings up the browser confirmation, which the catcher closes
                // and records by its type name.
                Assert.Equal(new[] { "ExecBrowserConfirm" }, messages.Texts);
            }
            Assert.Empty(Directory.GetFiles(SntlFile.GetAppUpdaterDirName()));
            Assert.Empty(Directory.GetFiles(SntlFile.GetAppHpdbDirName()));
        }
        finally
        {
            // The second server is stopped in finally, so it stops even when an assertion fails.
            other.Kill();
            other.WaitForExit(5000);
        }
    }

    [Fact]
    public void UpdateFirmwareWritesTheNewestFirmwareToTheCard()
    {
        string firm = SntlFile.GetTargetFirmDirName();
        using (UpdateMessageCatcher messages = new UpdateMessageCatcher())
        {
            Assert.Null(RunWork(new UpdateForm()));
            Assert.Empty(messages.Texts);
        }
        // Both firmware images on the card must match the server's bytes, no file for the older
        // main firmware may remain, and a copy of the new image stays in the updater folder.
        Assert.Equal(File.ReadAllBytes(ServerFile("BCDx36HP_V1_04_00.bin")), File.ReadAllBytes(Path.Combine(firm, "BCDx36HP_V1_04_00.bin")));
        Assert.Equal(File.ReadAllBytes(ServerFile("BC-WF1_V1_01_00.bin")), File.ReadAllBytes(Path.Combine(firm, "BC-WF1_V1_01_00.bin")));
        Assert.False(File.Exists(Path.Combine(firm, "BCDx36HP_V1_03_05.bin")));
        Assert.True(File.Exists(Path.Combine(SntlFile.GetAppUpdaterDirName(), "BCDx36HP_V1_04_00.bin")));
    }

    [Fact]
    public void UpdateFirmwareSaysSoWhenTheCardHasTheNewest()
    {
        string inf = Path.Combine(SntlFile.TargetRoot, "scanner.inf");
        // The card's scanner.inf is edited to report the same versions the server offers for both
        // firmwares, which leaves nothing to update.
        File.WriteAllText(inf, File.ReadAllText(inf).Replace("1.03.05", "1.04.00").Replace("1.00.02", "1.01.00"));
        using (UpdateMessageCatcher messages = new UpdateMessageCatcher())
        {
            Assert.Equal("cancelled", RunWork(new UpdateForm()));
            Assert.Equal(new[] { SentinelMessage.GetMessage(SntlMsgId.CurrentFirmNewest) }, messages.Texts);
        }
        // No firmware image is written to the card.
        Assert.Empty(Directory.GetFiles(SntlFile.GetTargetFirmDirName(), "*.bin"));
    }
}
