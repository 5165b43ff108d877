// Stand-in for Managed DirectX's DirectSound microphone capture (part of the project's stubs/).
// Instead of a sound card it offers one fake capture device whose buffer is filled in real time
// from the 16 kHz 16-bit mono WAV file named by NORVENEX_MIC_WAV (silence when unset or ended).
using System;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
    public enum WaveFormatTag
    {
        Pcm = 1
    }

    public enum LockFlag
    {
        None
    }

    public struct DeviceInformation
    {
        public string Description;
        public Guid DriverGuid;
    }

    public struct CaptureBufferCaps
    {
        public int BufferBytes;
    }

    public struct BufferPositionNotify
    {
        public int Offset;
        public IntPtr EventNotifyHandle;
    }

    public class CaptureDevicesCollection
    {
        private static readonly DeviceInformation Device = new DeviceInformation
        {
            Description = "Primary Sound Capture Driver",
            DriverGuid = new Guid("5d4a6b0e-3c1f-4e8a-9b2d-7f6e1a0c9d31")
        };

        public int Count
        {
            get { return 1; }
        }

        public DeviceInformation this[int index]
        {
            get
            {
                if (index != 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return Device;
            }
        }
    }

    public class Capture
    {
        /// <summary>
        /// The driver GUID is ignored and no device is opened. In Managed DirectX this constructor
        /// opens the capture device for that driver.
        /// </summary>
        public Capture(Guid driverGuid)
        {
        }
    }

    public class WaveFormat
    {
        public int SamplesPerSecond { get; set; }
        public short BitsPerSample { get; set; }
        public short Channels { get; set; }
        public WaveFormatTag FormatTag { get; set; }
        public short BlockAlign { get; set; }
        public int AverageBytesPerSecond { get; set; }
    }

    public class CaptureBufferDescription
    {
        public WaveFormat Format { get; set; }
        public int BufferBytes { get; set; }
    }

    public class SecondaryBuffer
    {
    }

    public class CaptureBuffer
    {
        private readonly byte[] buffer;
        private readonly WaveFormat format;
        private readonly object sync = new object();
        internal BufferPositionNotify[] Positions = new BufferPositionNotify[0];
        private Thread thread;
        private volatile bool running;

        public CaptureBuffer(CaptureBufferDescription desc, Capture capture)
        {
            buffer = new byte[desc.BufferBytes];
            format = desc.Format;
        }

        public CaptureBufferCaps Caps
        {
            get { return new CaptureBufferCaps { BufferBytes = buffer.Length }; }
        }

        /// <summary>
        /// The looping flag is ignored, and writing always wraps around the buffer. In DirectSound,
        /// a capture started without looping stops once the buffer is full.
        /// </summary>
        public void Start(bool looping)
        {
            if (running)
            {
                return;
            }
            running = true;
            thread = new Thread(Fill) { IsBackground = true, Name = "Stand-in microphone" };
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
            thread = null;
        }

        public Array Read(int offset, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            // Only byte arrays are returned here. Managed DirectX's Read also fills arrays of
            // other value types.
            if (returnedDataType != typeof(byte))
            {
                throw new NotSupportedException("The stand-in capture buffer only returns bytes.");
            }
            byte[] result = new byte[ranks[0]];
            lock (sync)
            {
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = buffer[(offset + i) % buffer.Length];
                }
            }
            return result;
        }

        // Writes the WAV data (then silence) into the circular buffer at the format's byte rate
        // and signals each notify position the write position passes.
        private void Fill()
        {
            byte[] wav = ReadWavData(Environment.GetEnvironmentVariable("NORVENEX_MIC_WAV"));
            EventWaitHandle[] events = new EventWaitHandle[Positions.Length];
            for (int i = 0; i < events.Length; i++)
            {
                events[i] = new EventWaitHandle(false, EventResetMode.AutoReset);
                SafeWaitHandle own = events[i].SafeWaitHandle;
                events[i].SafeWaitHandle = new SafeWaitHandle(Positions[i].EventNotifyHandle, false);
                own.Dispose();
            }
            int align = Math.Max(1, (int)format.BlockAlign);
            var clock = System.Diagnostics.Stopwatch.StartNew();
            long written = 0;
            while (running)
            {
                Thread.Sleep(10);
                long target = clock.ElapsedMilliseconds * format.AverageBytesPerSecond / 1000;
                int count = (int)Math.Min(target - target % align - written, buffer.Length);
                if (count <= 0)
                {
                    continue;
                }
                lock (sync)
                {
                    for (long i = written; i < written + count; i++)
                    {
                        buffer[i % buffer.Length] = i < wav.Length ? wav[i] : (byte)0;
                    }
                }
                for (int i = 0; i < events.Length; i++)
                {
                    long next = written + ((Positions[i].Offset - written) % buffer.Length + buffer.Length) % buffer.Length;
                    if (next < written + count)
                    {
                        events[i].Set();
                    }
                }
                written += count;
            }
        }

        // Returns the bytes of the file's "data" chunk (empty when there is no usable file).
        private static byte[] ReadWavData(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return new byte[0];
            }
            byte[] file = File.ReadAllBytes(path);
            int pos = 12;
            while (pos + 8 <= file.Length)
            {
                string id = System.Text.Encoding.ASCII.GetString(file, pos, 4);
                long size = BitConverter.ToUInt32(file, pos + 4);
                pos += 8;
                if (id == "data")
                {
                    byte[] data = new byte[Math.Min(size, file.Length - pos)];
                    Array.Copy(file, pos, data, 0, data.Length);
                    return data;
                }
                pos += (int)Math.Min(size + (size & 1), file.Length);
            }
            return new byte[0];
        }
    }

    public class Notify
    {
        private readonly CaptureBuffer buffer;

        public Notify(CaptureBuffer buffer)
        {
            this.buffer = buffer;
        }

        public void SetNotificationPositions(BufferPositionNotify[] positions)
        {
            // DirectSound rejects notification positions while the buffer is capturing, but this
            // stub has no such check. Fill creates its event handles only when capture starts, so
            // changes made after Start are not fully applied.
            buffer.Positions = (BufferPositionNotify[])positions.Clone();
        }
    }
}
