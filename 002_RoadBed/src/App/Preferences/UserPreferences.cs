/*
 * Holds per-user application state in one shared instance. That state is a most-recent-first list
 * of name/path pairs capped at ten, a list of reinforcement records, the registered exchange
 * formats and the open calculation document. Start reads the stored lists from a per-user file,
 * registers the formats, starts a low-priority background thread that periodically calls
 * ValidateState on the feature set, and then creates that feature set. Stop writes the lists back,
 * wakes and joins the thread, and flushes the feature set. Loading or saving a solution goes
 * through SolutionSerializer and records its path in the recent list.
 */
namespace App.Preferences {
    using Documents;
    using Gost;
    using DocumentFormats;
    using Documents2;
    using Formats.Gost;
    using Formats.Pnst;
    using SolutionDocuments;
    using Persistence;
    using ReinforcementSolutions;
    using ReinforcementRecords;
    using App.Features;
    using App.Models;
    using Solutions2;
    using DocumentStorage;
    using App.Tree;
    using Localization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using Elvora.ApplicationEnvironment;
    using Exchange;
    using Formats;

    internal class UserPreferences {
        private const int MaxRecentEntries = 10;
        public static string SettingsFileName;
        public static string ConfigFileName;
        public static string LogFileName;
        public static string ProductKey;
        public static int DefaultTimeoutMs;
        /// <summary>
        /// Created at the end of the static constructor, so callers that use Instance share one
        /// object, though the public constructor can still make others.
        /// </summary>
        public static readonly UserPreferences Instance;
        /// <summary>
        /// Key is a display name and Value is the path or uid; matching in AddRecentEntry and
        /// RemoveRecentEntry uses Value only, and the newest pair sits at index 0.
        /// </summary>
        private List<KeyValuePair<string, string>> recentEntries;
        /// <summary>
        /// SaveRegistry writes back only records whose IsFixed is false.
        /// </summary>
        private List<ReinforcementRecord> items;
        private List<ExchangeFormat> features;
        private CalculationDocument solution;
        private string currentName;
        private string dataFolder;
        private FeatureSet featureSet;
        /// <summary>
        /// Setting this to null is the stop flag the worker checks each time it wakes.
        /// </summary>
        private Thread workerThread;
        /// <summary>
        /// Starts with count 0 and allows up to 1000 pending releases; Stop releases it once so the
        /// worker wakes without waiting out its timeout.
        /// </summary>
        private Semaphore wakeSignal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UserPreferences() {
            SettingsFileName = ResourceLookup.lty(34306);
            ConfigFileName = ResourceLookup.lty(34332);
            LogFileName = ResourceLookup.lty(34354);
            ProductKey = ResourceLookup.lty(34390);
            DefaultTimeoutMs = 10000;
            Instance = new UserPreferences();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserPreferences() {
            // The initial capacity of 10 matches the cap enforced in AddRecentEntry.
            this.recentEntries = new List<KeyValuePair<string, string>>(10);
            this.items = new List<ReinforcementRecord>();
            this.features = new List<ExchangeFormat>();
            this.solution = null;
            this.currentName = string.Empty;
            this.dataFolder = ResourceLookup.lty(33768);
            this.wakeSignal = new Semaphore(0, 0x3e8);
            // Publishes the common application data path as a process environment variable with
            // the Static modifier.
            ProcessEnvironment.Current.SetVariable(ResourceLookup.lty(33858), Application.CommonAppDataPath, EnvironmentModifier.Static);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start() {
            // Must run before the lists are read; it goes through ResolveUserFile, so a missing
            // user copy is first seeded from the common folder.
            LoadRegistry();
            this.AddFeature(new Gost71404DocumentFormat());
            this.AddFeature(new SolutionDocumentFormat());
            this.AddFeature(new GostFormat());
            this.AddFeature(new DocumentSolutionFormat());
            this.AddFeature(new Pnst2021DocumentFormat());
            this.AddFeature(new ExchangeSolutionFactory());
            this.AddFeature(new OdnFileFormat());
            this.AddFeature(new ReinforcementSolution());
            this.AddFeature(new ComparisonFormat());
            // The worker starts before featureSet is assigned below. It only calls ValidateState
            // after a wake in which more than one second has passed, and it swallows any exception
            // from that call.
            this.workerThread = new Thread(new ThreadStart(this.WorkerLoop));
            this.workerThread.IsBackground = true;
            this.workerThread.Priority = ThreadPriority.Lowest;
            this.workerThread.Start();
            this.featureSet = new FeatureSet(false, new int[] { 0 });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WorkerLoop() {
            // Baseline for the one-second throttle on ValidateState.
            int tickCount = Environment.TickCount;
            while (true) {
                // Blocks up to 100000 ms (100 s), or until Stop releases the semaphore.
                this.wakeSignal.WaitOne(0x186a0, false);
                // A null workerThread means Stop has run, so the loop ends.
                if (this.workerThread == null) {
                    return;
                }
                // Example: a wake by timeout comes 100 s after the last check, so it passes; a
                // wake 300 ms after a check skips validation. Int subtraction keeps the difference
                // right across a TickCount wraparound.
                if ((Environment.TickCount - tickCount) > 0x3e8) {
                    try {
                        // Failures are discarded so one bad validation does not end the worker.
                        this.featureSet.ValidateState();
                    } catch (Exception) {
                    }
                    tickCount = Environment.TickCount;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop() {
            // Saving happens first, while the lists and state are still intact.
            this.SaveRegistry();
            Thread thread = this.workerThread;
            // The field is cleared before the release, so the woken worker sees null and returns.
            this.workerThread = null;
            this.wakeSignal.Release();
            if (thread != null) {
                // Waits at most 5000 ms; the thread is a background thread, so one that overruns
                // does not keep the process alive.
                thread.Join(0x1388);
            }
            if (this.featureSet != null) {
                // After this, TryHeartbeat returns true without work and GetSessionInfo returns
                // empty strings.
                this.featureSet.FlushBuffers();
            }
            this.featureSet = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRegistry() {
            DocumentFile document = new DocumentFile();
            document.LoadFromFile(this.ResolveUserFile(ResourceLookup.lty(33888)));
            // A missing section leaves the list unchanged; a missing attribute becomes an empty
            // string.
            ConfigNode recentNode = document.Root.FindChild(ResourceLookup.lty(33920));
            if (recentNode != null) {
                foreach (ConfigNode entryNode in recentNode.Children) {
                    this.recentEntries.Add(new KeyValuePair<string, string>(entryNode.GetString(ResourceLookup.lty(33956), string.Empty), entryNode.GetString(ResourceLookup.lty(33980), string.Empty)));
                }
            }
            ConfigNode itemsNode = document.Root.FindChild(ResourceLookup.lty(33992));
            if (itemsNode != null) {
                foreach (ConfigNode itemNode in itemsNode.Children) {
                    ReinforcementRecord item = new ReinforcementRecord {
                        Unit = itemNode.GetString(ResourceLookup.lty(34014), string.Empty),
                        Label = itemNode.GetString(ResourceLookup.lty(34026), string.Empty),
                        Source = itemNode.GetString(ResourceLookup.lty(34038), string.Empty),
                        IsFixed = false
                    };
                    this.items.Add(item);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveRegistry() {
            // A fresh document is built each time, so the saved file holds exactly the current
            // lists and no earlier content.
            DocumentFile document = new DocumentFile();
            ConfigNode recentNode = document.Root.AddChild(ResourceLookup.lty(34048));
            foreach (KeyValuePair<string, string> pair in this.recentEntries) {
                ConfigNode entryNode = recentNode.AddChild(ResourceLookup.lty(34084));
                entryNode.AddString(ResourceLookup.lty(34096), pair.Key);
                entryNode.AddString(ResourceLookup.lty(34120), pair.Value);
            }
            ConfigNode itemsNode = document.Root.AddChild(ResourceLookup.lty(34132));
            foreach (ReinforcementRecord record in this.items) {
                // Records flagged IsFixed are kept in memory only.
                if (!record.IsFixed) {
                    ConfigNode itemNode = itemsNode.AddChild(ResourceLookup.lty(34154));
                    itemNode.AddString(ResourceLookup.lty(34174), record.Unit);
                    itemNode.AddString(ResourceLookup.lty(34186), record.Label);
                    itemNode.AddString(ResourceLookup.lty(34198), record.Source);
                }
            }
            document.Root.AddString(ResourceLookup.lty(34208), this.dataFolder);
            document.SaveToFile(this.ResolveUserFile(ResourceLookup.lty(34226)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryHeartbeat() {
            if (this.featureSet != null) {
                try {
                    this.featureSet.ReleaseResources();
                } catch {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSessionInfo(out string id, out string platform, out string mac, out string ip) {
            if (this.featureSet == null) {
                id = string.Empty;
                mac = string.Empty;
                platform = string.Empty;
                ip = string.Empty;
                return;
            }
            Descriptor availableHardwareInfo = this.featureSet.CreateDescriptor();
            id = availableHardwareInfo.Title;
            platform = availableHardwareInfo.Width.ToString();
            mac = availableHardwareInfo.Height.ToString();
            ip = availableHardwareInfo.Path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ResolveUserFile(string relativeFile) {
            string path = Path.Combine(Application.UserAppDataPath, relativeFile);
            if (!File.Exists(path) && File.Exists(this.GetCommonFilePath(relativeFile))) {
                string directoryName = Path.GetDirectoryName(path);
                if (!Directory.Exists(directoryName)) {
                    Directory.CreateDirectory(directoryName);
                }
                File.Copy(this.GetCommonFilePath(relativeFile), path);
            }
            return path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCommonFilePath(string relativeFile) => 
            Path.Combine(Application.CommonAppDataPath, relativeFile);

        /// <summary>
        /// Yields the formats in the order Start registered them, followed by any added later
        /// through AddFeature.
        /// </summary>
        public IEnumerable<ExchangeFormat> Features {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.features;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFeature(ExchangeFormat mountConfigurationExtenders) {
            this.features.Add(mountConfigurationExtenders);
        }

        public IEnumerable<KeyValuePair<string, string>> RecentEntries {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.recentEntries;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRecentEntry(string customerName, string customerUrl) {
            foreach (KeyValuePair<string, string> pair in this.recentEntries) {
                if (pair.Value.Equals(customerUrl)) {
                    return;
                }
            }
            this.recentEntries.Insert(0, new KeyValuePair<string, string>(customerName, customerUrl));
            if (this.recentEntries.Count > 10) {
                this.recentEntries.RemoveAt(this.recentEntries.Count - 1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveRecentEntry(string customerName) {
            for (int i = this.recentEntries.Count - 1; i >= 0; i--) {
                KeyValuePair<string, string> pair = this.recentEntries[i];
                if (pair.Value.Equals(customerName)) {
                    this.recentEntries.RemoveAt(i);
                }
            }
        }

        public string ConfigKey {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ResourceLookup.lty(34258);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSolutionName(string paramSolutionUid) {
            new SolutionSerializer(this).Load(paramSolutionUid);
            if (this.Solution != null) {
                this.AddRecentEntry(this.Solution.GetSolution().SolutionId, paramSolutionUid);
            }
            this.currentName = paramSolutionUid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSolutionPath(string singleTileUid) {
            new SolutionSerializer(this).Save(singleTileUid);
            if (this.Solution != null) {
                this.AddRecentEntry(this.Solution.GetSolution().SolutionId, singleTileUid);
            }
            this.currentName = singleTileUid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSolution()
        {
            // Only the open document and its name are reset; the recent list is not changed.
            this.solution = null;
            this.currentName = string.Empty;
        }

        /// <summary>
        /// A lazy iterator over Source using ordinal comparison; it indexes the list directly, so
        /// changing items during enumeration does not throw InvalidOperationException.
        /// </summary>
        public IEnumerable<ReinforcementRecord> GetItemsByOwner(string uid)
        {
            for (int index = 0; index < this.items.Count; index++)
            {
                ReinforcementRecord candidate = this.items[index];
                if (candidate.Source.Equals(uid))
                {
                    yield return candidate;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddItem(ReinforcementRecord entry) {
            this.items.Add(entry);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveItemByName(string specialName) {
            bool removed = false;
            for (int i = this.items.Count - 1; i >= 0; i--) {
                ReinforcementRecord record = this.items[i];
                if (record.Unit.Equals(specialName, StringComparison.InvariantCultureIgnoreCase)) {
                    this.items.RemoveAt(i);
                    removed = true;
                    break;
                }
            }
            return removed;
        }

        /// <summary>
        /// Settable directly, besides being filled by SolutionSerializer or cleared by
        /// ClearSolution.
        /// </summary>
        public CalculationDocument Solution {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.solution;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.solution = value; }
        }

        public string CurrentName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.currentName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.currentName = value; }
        }

        public string DataFolder {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.dataFolder;
        }

        /// <summary>
        /// Returns the same constructor-set value as DataFolder.
        /// </summary>
        public string DataFolderPath {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.dataFolder;
        }
    }
}
