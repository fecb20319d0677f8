/*
 * Stand-in for the screen device, for the tests only (not part of the program). It starts a socat
 * pseudo-terminal pair, leaves one end (AppPort) to frmTextA and plays the screen on the other.
 * The download as frmTextA sends it:
 *   request  R3 RA 03 8F 55 pos                    (R3 RA: the window's header, 5A A5 here)
 *            R3 RA 05 8F 55 pos crcHi crcLo        ("CRC Verify": CRC16 of 8F 55 pos)
 *   reply    "OK" (4F 4B), the two bytes the window waits for; none when Silent or the frame is wrong
 *   chunk    the raw bytes that follow (at most 256 KiB), ended by a quiet line: the window waits
 *            500 ms before its next request.
 * Received keeps position -> bytes; the last chunk is in once the stand-in is disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using BizDraw.Serial;

namespace BizDraw.Tests
{
    public sealed class ScreenStandIn : IDisposable
    {
        public readonly Dictionary<int, byte[]> Received = new Dictionary<int, byte[]>();
        public readonly string AppPort;
        private readonly bool silent;
        private readonly string dir;
        private readonly Process socat;
        private readonly SerialPort port;
        private readonly Thread thread;
        private volatile bool running = true;

        // Mono's SerialPort.Open sets DTR/RTS and lets a pty pass only when that fails with EINVAL; Linux says
        // ENOTTY. Within this process, that one call becomes isatty(fd) (1 on a tty), so ports on ptys open.
        [DllImport("__Internal")]
        private static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        static ScreenStandIn()
        {
            mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", "libc.so.6", "isatty");
            mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", null, "libMonoPosixHelper.so", null);
        }

        public ScreenStandIn(bool silent)
        {
            this.silent = silent;
            dir = Path.Combine(Path.GetTempPath(), "screen" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            AppPort = Path.Combine(dir, "app");
            string screen = Path.Combine(dir, "screen");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + AppPort + " pty,raw,echo=0,link=" + screen)
            {
                UseShellExecute = false
            });
            for (int i = 0; i < 100 && !(File.Exists(AppPort) && File.Exists(screen)); i++)
            {
                Thread.Sleep(20);
            }
            port = new SerialPort(screen, 115200);
            port.ReadTimeout = 300;
            port.Open();
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            while (running)
            {
                byte[] head = Read(3);
                byte[] body = head == null ? null : Read(head[2]);
                if (body == null)
                {
                    return;
                }
                bool crcOk = head[2] == 3 || (head[2] == 5 && new CRC16().CalculateCrc16(new[] { body[0], body[1], body[2] }) == (body[3] << 8 | body[4]));
                if (silent || head[0] != 0x5A || head[1] != 0xA5 || body[0] != 0x8F || body[1] != 0x55 || !crcOk)
                {
                    continue;
                }
                port.Write(new byte[] { 0x4F, 0x4B }, 0, 2);
                MemoryStream chunk = new MemoryStream();
                byte[] buffer = new byte[65536];
                while (running)
                {
                    try
                    {
                        chunk.Write(buffer, 0, port.Read(buffer, 0, buffer.Length));
                    }
                    catch (TimeoutException)
                    {
                        if (chunk.Length > 0)
                        {
                            break;
                        }
                    }
                }
                lock (Received)
                {
                    Received[body[2]] = chunk.ToArray();
                }
            }
        }

        // count bytes of a frame, waiting as long as the stand-in runs; null once it stops.
        private byte[] Read(int count)
        {
            byte[] bytes = new byte[count];
            for (int n = 0; n < count && running;)
            {
                try
                {
                    n += port.Read(bytes, n, count - n);
                }
                catch (TimeoutException)
                {
                }
            }
            return running ? bytes : null;
        }

        public void Dispose()
        {
            running = false;
            thread.Join();
            port.Close();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }
}
