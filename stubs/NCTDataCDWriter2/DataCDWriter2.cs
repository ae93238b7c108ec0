// Stand-in for NCT DiscWriter2's data CD writer (the COM library NCTDATACDWRITER2Lib): the disc is the
// folder named by PELNONIX_CD_DISC (default: "PelnoNix CD" in the temp folder); its ".sessions" file holds
// the blocks of each session written, ".finalized" marks a finalized disc and ".open-session" holds the
// files of a session being written until it is closed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace NCTDATACDWRITER2Lib
{
    public enum CDDriveOperations { cdrwWriting, cdrwFinalizing }

    public enum WritePhases { wphCache, wphWriteData, wphClose }

    public delegate void OperationProgressEventHandler(int percent);

    public delegate void ErrorEventHandler(string message);

    public interface DataCDWriter2
    {
        event OperationProgressEventHandler OperationProgress;
        event ErrorEventHandler Error;
        void Register(string user, string key);
        int driveWriteMethod { get; set; }
        short writeSpeed { get; set; }
        bool writeFinalizeCD { get; set; }
        bool writeSimulate { get; set; }
        int volumeFileSystem { get; set; }
        string volumeLabel { get; set; }
        int driveOperation { get; }
        int writePhase { get; }
        int writeTotalBlocks { get; }
        int writeCurrentBlock { get; }
        int driveBufferUsagePercent { get; }
        int sessionCount { get; }
        int discUsedBlocks { get; }
        bool discFinalized { get; }
        void AddFile(string fileName);
        void RemoveFile(string fileName);
        void StartWrite();
        void StopWrite();
    }

    public class DataCDWriter2Class : DataCDWriter2
    {
        private const int BlockSize = 2048;
        private const int BlocksPerSecondAt1x = 75;
        private static readonly short[] driveSpeeds = { 1, 2, 4, 8, 16, 24, 32, 48 };
        private readonly string disc = Environment.GetEnvironmentVariable("PELNONIX_CD_DISC")
            ?? Path.Combine(Path.GetTempPath(), "PelnoNix CD");
        private readonly List<string> files = new List<string>();
        private short speed;
        private SynchronizationContext context;
        private volatile bool cancel;
        internal string user, key;

        public event OperationProgressEventHandler OperationProgress;
        public event ErrorEventHandler Error;

        public void Register(string user, string key)
        {
            this.user = user;
            this.key = key;
        }

        public int driveWriteMethod { get; set; }
        public bool writeFinalizeCD { get; set; }
        public bool writeSimulate { get; set; }
        public int volumeFileSystem { get; set; }
        public string volumeLabel { get; set; }
        public int driveOperation { get; private set; }
        public int writePhase { get; private set; }
        public int writeTotalBlocks { get; private set; }
        public int writeCurrentBlock { get; private set; }
        public int driveBufferUsagePercent { get; private set; }

        public short writeSpeed
        {
            get { return speed; }
            set { speed = Array.FindLast(driveSpeeds, s => s <= value); }
        }

        private string SessionsFile { get { return Path.Combine(disc, ".sessions"); } }
        private string FinalizedFile { get { return Path.Combine(disc, ".finalized"); } }

        private string[] Sessions
        {
            get { return File.Exists(SessionsFile) ? File.ReadAllLines(SessionsFile) : new string[0]; }
        }

        public int sessionCount { get { return Sessions.Length; } }

        public int discUsedBlocks { get { return Sessions.Sum(session => int.Parse(session)); } }

        public bool discFinalized { get { return File.Exists(FinalizedFile); } }

        public void AddFile(string fileName)
        {
            files.Add(fileName);
        }

        public void RemoveFile(string fileName)
        {
            files.Remove(fileName);
        }

        public void StartWrite()
        {
            context = SynchronizationContext.Current;
            cancel = false;
            string[] list = files.ToArray();
            bool simulate = writeSimulate, finalize = writeFinalizeCD;
            int blocksPerSecond = BlocksPerSecondAt1x * speed;
            new Thread(() => Write(list, simulate, finalize, blocksPerSecond)) { IsBackground = true }.Start();
        }

        public void StopWrite()
        {
            cancel = true;
        }

        private void Write(string[] list, bool simulate, bool finalize, int blocksPerSecond)
        {
            string session = Path.Combine(disc, ".open-session");
            try
            {
                if (discFinalized) throw new IOException("The disc is finalized.");
                int total = 0, cached = 0, written = 0;
                foreach (string file in list) total += Blocks(new FileInfo(file).Length);
                Func<int, int> share = blocks => total == 0 ? 100 : (int)((long)blocks * 100 / total);
                Action<CDDriveOperations, WritePhases, int> report = (operation, phase, percent) =>
                {
                    int block = written, buffer = total == 0 ? 0 : (cached - written) * 100 / total;
                    context.Send(delegate
                    {
                        driveOperation = (int)operation;
                        writePhase = (int)phase;
                        writeTotalBlocks = total;
                        writeCurrentBlock = block;
                        driveBufferUsagePercent = buffer;
                        if (OperationProgress != null) OperationProgress(percent);
                    }, null);
                };

                var data = new byte[list.Length][];
                for (int i = 0; i < list.Length; i++)
                {
                    data[i] = File.ReadAllBytes(list[i]);
                    cached += Blocks(data[i].Length);
                    report(CDDriveOperations.cdrwWriting, WritePhases.wphCache, share(cached));
                }

                if (!simulate) Directory.CreateDirectory(session);
                Stopwatch clock = Stopwatch.StartNew();
                for (int i = 0; i < list.Length; i++)
                {
                    using (Stream track = simulate ? Stream.Null : File.Create(Path.Combine(session, Path.GetFileName(list[i]))))
                    {
                        for (int offset = 0; offset < data[i].Length; offset += BlockSize)
                        {
                            if (cancel) throw new OperationCanceledException("Writing was cancelled.");
                            track.Write(data[i], offset, Math.Min(BlockSize, data[i].Length - offset));
                            int before = share(written++);
                            long due = written * 1000L / blocksPerSecond;
                            if (due > clock.ElapsedMilliseconds) Thread.Sleep((int)(due - clock.ElapsedMilliseconds));
                            if (share(written) != before) report(CDDriveOperations.cdrwWriting, WritePhases.wphWriteData, share(written));
                        }
                    }
                }
                report(CDDriveOperations.cdrwWriting, WritePhases.wphClose, 100);

                report(CDDriveOperations.cdrwFinalizing, WritePhases.wphClose, 0);
                if (!simulate)
                {
                    foreach (string track in Directory.GetFiles(session))
                    {
                        string name = Path.Combine(disc, Path.GetFileName(track));
                        File.Delete(name);
                        File.Move(track, name);
                    }
                    File.AppendAllText(SessionsFile, total + Environment.NewLine);
                    if (finalize) File.Create(FinalizedFile).Dispose();
                }
                report(CDDriveOperations.cdrwFinalizing, WritePhases.wphClose, 100);
            }
            catch (Exception ex)
            {
                context.Send(delegate { if (Error != null) Error(ex.Message); }, null);
            }
            finally
            {
                if (Directory.Exists(session)) Directory.Delete(session, true);
            }
        }

        private static int Blocks(long bytes)
        {
            return (int)((bytes + BlockSize - 1) / BlockSize);
        }
    }
}
