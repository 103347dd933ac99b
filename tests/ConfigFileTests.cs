/*
 * Round-trips module configurations through a temporary XML file and checks what loading keeps,
 * fills with defaults or rejects. Load writes the given XML to the test's file and asserts success
 * before returning the parsed configuration. The full round-trip test compares the saved and
 * reloaded configurations through a reflective text dump, so any public property that does not
 * survive saving and loading shows up as a difference in the two strings.
 */
using Scada.Server.Modules.MelvoLor.Config;

namespace Scada.Server.Modules.MelvoLor.Tests
{
    /// <summary>
    /// Tests of the module configuration file.
    /// </summary>
    public class ConfigFileTests
    {
        /// <summary>
        /// A new GUID per instance; xUnit creates a fresh instance for each test and each theory
        /// row, so no two of them write the same file.
        /// </summary>
        private readonly string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        /// <summary>
        /// Loads the file into a new configuration.
        /// </summary>
        private ModuleConfig Load(string xml)
        {
            File.WriteAllText(fileName, xml);
            ModuleConfig config = new();
            // Passing errMsg as the assertion message makes a failed load report the loader's own
            // reason.
            Assert.True(config.Load(fileName, out string errMsg), errMsg);
            return config;
        }

        [Fact]
        public void SavedGateWithEveryOptionLoadsBackEqual()
        {
            ModuleConfig config = new();
            // Parent is set by hand on this side; the reloaded gate is expected to get it from
            // loading, as the Assert.Same below checks.
            GateConfig gate = new() { Parent = config };
            config.Gates.Add(gate);
            gate.GeneralOptions.Active = false;
            gate.GeneralOptions.ID = 7;
            gate.GeneralOptions.Name = "North";
            gate.GeneralOptions.CmdCode = "GateCmd";
            gate.GeneralOptions.LocalArchiveMask = 5;
            gate.GeneralOptions.RemoteArchiveMask = 6;
            gate.GeneralOptions.MaxQueueSize = 42;
            gate.GeneralOptions.DataLifetime = 99;
            gate.ConnectionOptions.Host = "127.0.0.1";
            gate.ConnectionOptions.Port = 10002;
            gate.ConnectionOptions.Username = "admin";
            gate.ConnectionOptions.Password = "secret";
            gate.ConnectionOptions.Timeout = 500;
            MappingItem channels = new();
            // Local IDs are out of order, with a gap before 10, so the reload must keep both the
            // order and the values, as the exact-list assertion below checks.
            channels.LocalIDs.AddRange([3, 1, 2, 10]);
            channels.RemoteIDs.AddRange([101, 102, 103, 110]);
            gate.MappingOptions.ChannelMappings.Add(channels);
            MappingItem users = new();
            // A negative ID, checked after the reload to see that the sign survives.
            users.LocalIDs.Add(-5);
            users.RemoteIDs.Add(8);
            gate.MappingOptions.UserMappings.Add(users);
            TransferOptions transfer = gate.TransferOptions;
            // Most values here differ from the defaults expected in the absent-sections test (for
            // example MaxQueueSize 42 against 1000), so a field that fell back to its default on
            // load would make the two dumps differ.
            transfer.CurDataTransferOptions.Trigger = TransferTrigger.OnTimer;
            transfer.CurDataTransferOptions.TimerPeriod = 11;
            transfer.CurDataTransferOptions.AllDataPeriod = 12;
            transfer.CurDataTransferOptions.UseRawData = true;
            transfer.CurDataTransferOptions.ApplyFormulas = true;
            transfer.CurDataTransferOptions.EnableEvents = true;
            transfer.CurDataTransferOptions.SkipUnchanged = true;
            transfer.CurDataTransferOptions.IncludeCalculated = true;
            transfer.HistDataTransferOptions.Enabled = false;
            transfer.HistDataTransferOptions.UseRawData = true;
            transfer.HistDataTransferOptions.ApplyFormulas = true;
            transfer.EventTransferOptions.TransferAck = true;
            transfer.InCmdTransferOptions.ApplyFormulas = true;
            transfer.InCmdTransferOptions.PollingRate = 250;
            transfer.OutCmdTransferOptions.Enabled = false;
            transfer.OutCmdTransferOptions.ApplyFormulas = true;
            ArcReplicationOptions arc = transfer.ArcReplicationOptions;
            arc.LocalHistArchiveBit = 2;
            arc.LocalEventArchiveBit = 3;
            arc.RemoteHistArchiveBit = 5;
            arc.RemoteEventArchiveBit = 6;
            arc.AutoUpload = true;
            arc.AutoDownload = true;
            arc.DataAvailCnlNum = 77;
            arc.MinDepth = 20;
            arc.MaxDepth = 40;
            arc.ReadingStep = 30;
            Assert.True(config.Save(fileName, out string errMsg), errMsg);

            ModuleConfig loaded = new();
            Assert.True(loaded.Load(fileName, out errMsg), errMsg);

            GateConfig gate2 = Assert.Single(loaded.Gates);
            Assert.Same(loaded, gate2.Parent);
            // Compares every public property at once; Serialize skips Parent because following it
            // from a gate leads back to the configuration and then to the gate again, without end.
            Assert.Equal(Serialize(config), Serialize(loaded));
            Assert.Equal([3, 1, 2, 10], gate2.MappingOptions.ChannelMappings[0].LocalIDs);
            Assert.Equal(-5, gate2.MappingOptions.UserMappings[0].LocalIDs[0]);
            Assert.Equal(TransferTrigger.OnTimer, gate2.TransferOptions.CurDataTransferOptions.Trigger);
        }

        /// <summary>
        /// Writes every public property of the configuration objects as text, for comparing.
        /// </summary>
        private static string Serialize(object obj)
        {
            // Collections are handled first so an ID list prints as [3;1;2;10]; strings are
            // enumerable as characters, so they are excluded here and printed whole below.
            if (obj is System.Collections.IEnumerable items && obj is not string)
                return "[" + string.Join(";", items.Cast<object>().Select(Serialize)) + "]";

            // Null reaches this check because the is-pattern above does not match null;
            // primitives, strings and enums are leaves printed as text.
            if (obj == null || obj.GetType().IsPrimitive || obj is string || obj is Enum)
                return Convert.ToString(obj);

            // Any other object prints as {Name=value,...} recursively; indexers are left out
            // because GetValue without index arguments throws on them.
            return "{" + string.Join(",", obj.GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0 && p.Name != nameof(GateConfig.Parent))
                .Select(p => p.Name + "=" + Serialize(p.GetValue(obj)))) + "}";
        }

        [Fact]
        public void AbsentEnabledAndActiveLoadAsFalseAndAbsentSectionsKeepDefaults()
        {
            // Gives only a name and an empty EventTransferOptions element, so the test can tell an
            // element present but empty apart from a section missing entirely.
            ModuleConfig config = Load("<MelvoLor><Gate><GeneralOptions><Name>A</Name></GeneralOptions>" +
                "<TransferOptions><EventTransferOptions /></TransferOptions></Gate></MelvoLor>");

            GateConfig gate = Assert.Single(config.Gates);
            Assert.False(gate.GeneralOptions.Active);
            Assert.Equal(-1, gate.GeneralOptions.LocalArchiveMask);
            Assert.Equal(1000, gate.GeneralOptions.MaxQueueSize);
            // The empty element is expected to read as disabled, while the missing
            // CurDataTransferOptions section keeps its default Enabled of true.
            Assert.False(gate.TransferOptions.EventTransferOptions.Enabled);
            Assert.True(gate.TransferOptions.CurDataTransferOptions.Enabled);
            Assert.Equal(1000, gate.TransferOptions.InCmdTransferOptions.PollingRate);
            Assert.Equal(3600, gate.TransferOptions.ArcReplicationOptions.MaxDepth);
            Assert.Empty(gate.MappingOptions.ChannelMappings);
        }

        [Theory]
        [InlineData("<MappingItem localIDs=\"1-x\" remoteIDs=\"1\" />")]
        [InlineData("<MappingItem localIDs=\"5-1\" remoteIDs=\"1\" />")]
        public void BrokenRangeMakesLoadFail(string mappingItem)
        {
            File.WriteAllText(fileName, "<MelvoLor><Gate><MappingOptions><ChannelMappings>" + mappingItem +
                "</ChannelMappings></MappingOptions></Gate></MelvoLor>");
            ModuleConfig config = new();

            Assert.False(config.Load(fileName, out string errMsg));
            // The error message is expected to name the file, so the user can see which file was
            // rejected.
            Assert.Contains(fileName, errMsg);
        }

        [Fact]
        public void LoadingAgainStartsFromDefaults()
        {
            // Loading the two-gate file a second time must give two gates, not four, so Load is
            // expected to start from defaults rather than add to what is already there.
            ModuleConfig config = Load("<MelvoLor><Gate /><Gate /></MelvoLor>");
            Assert.True(config.Load(fileName, out _));
            Assert.Equal(2, config.Gates.Count);
        }
    }
}
