// Runs the program as a player does: the server stand-in and the host as child processes on loopback,
// commands in on standard input, the host's output (logs and `show` trees) back as text.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class Play : IDisposable
{
    static readonly string Dir = AppContext.BaseDirectory;
    readonly Process server;
    public readonly int Port = FreePort(), HttpPort = FreePort();
    public readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

    /// <summary>inProcess: the server runs in the test's own process, so a test can set a user's state (see SetVip).</summary>
    public Play(bool inProcess = false)
    {
        var args = $"--listen 127.0.0.1:{Port} --http 127.0.0.1:{HttpPort}";
        if (inProcess)
        {
            new Thread(() => GameServer.Program.Main(args.Split(' '))) { IsBackground = true }.Start();
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(50);
            return;
        }
        server = Start("GameServer.dll", args);
        var first = server.StandardOutput.ReadLine();
        if (first == null || !first.StartsWith("game server on")) throw new InvalidOperationException("server: " + first + server.StandardError.ReadToEnd());
    }

    /// <summary>Commands that log in with this account name and wait for the Lobby.</summary>
    public static string Login(string name) => "wait 1\ntype Window_Login/userName " + name + "\nclick Window_Login/btnLogin\nwait 4\n";

    /// <summary>What each run of this command printed, up to the next command.</summary>
    public static string[] Shown(string output, string command) => output.Split("> " + command + "\n").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();

    /// <summary>Runs the host with these commands (one per line) and returns everything it printed.</summary>
    public string Run(string commands)
    {
        var host = Start("Host.dll", $"--prefs {Prefs} --server 127.0.0.1:{Port} --hostmap notice.example=127.0.0.1:{HttpPort} --hostmap 203.0.113.10:8020=127.0.0.1:{HttpPort}");
        var output = new StringBuilder();
        host.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
        host.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine("[stderr] " + e.Data); };
        host.BeginOutputReadLine();
        host.BeginErrorReadLine();
        host.StandardInput.WriteLine(commands.Replace("\r", ""));
        host.StandardInput.Close();
        if (!host.WaitForExit(120000)) host.Kill();
        host.WaitForExit();
        lock (output) return output.ToString();
    }

    bool Listening()
    {
        try { using (new TcpClient("127.0.0.1", Port)) return true; }
        catch (SocketException) { return false; }
    }

    /// <summary>Gives an account the VIP level of a paid charge. Test code only: the billing stand-in never pays.</summary>
    public static void SetVip(string account, int level)
    {
        lock (GameServer.World.Lock) GameServer.World.Account("4:" + account, out _).VIP = level;
    }

    static Process Start(string dll, string args)
    {
        var psi = new ProcessStartInfo("dotnet", $"exec \"{Path.Combine(Dir, dll)}\" {args}")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            UseShellExecute = false, WorkingDirectory = Dir, StandardOutputEncoding = Encoding.UTF8,
        };
        return Process.Start(psi);
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public void Dispose()
    {
        try { server?.Kill(); server?.WaitForExit(); } catch (InvalidOperationException) { }
        File.Delete(Prefs);
    }
}
