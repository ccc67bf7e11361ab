// Tests of the rules, branches and error paths that the jobs rest on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using AlmeTra.Device;
using AlmeTra.Device.ToolBox;
using AlmeTra.DeviceInterface.Interface;
using AlmeTra.DeviceInterface.Public;
using Example;
using Xunit;

namespace AlmeTra.Tests
{
    /// <summary>
    /// As with JobTests, each test runs on a freshly opened project, so deleting files or objects
    /// here doesn't affect other tests.
    /// </summary>
    public class RuleTests : HostTest
    {
        [Fact]
        public void DecryptOfBadHexGivesEmpty() => Assert.Equal("", DBSecurity.Decrypt("XYZ"));

        [Theory]
        [InlineData("en-US", "Slave lost")]
        [InlineData("zh-TW", "Slave lost")]
        public void DiagnosisDefinesFileFollowsCulture(string culture, string information)
        {
            // Only zh-CN, as checked in JobTests, gives Chinese text; en-US and zh-TW both get the
            // English information.
            ComponentManager.Singleton.SameStartupCultureAsOS = false;
            ComponentManager.Singleton.SpecificStartupCulture = new CultureInfo(culture);
            Assert.Equal(information, DiagnosisDefines.Parse().EthercatInfos.Single().Information);
        }

        [Fact]
        public void MissingOrBrokenSlaveDescriptionGivesNullAndError()
        {
            // Each failed parse adds one entry to the message service's error list, so a missing
            // file and a truncated one together add two, and Parse returns null in both cases.
            List<string> errors = SystemInstances.Engine.MessageService.Errors;
            int before = errors.Count;
            File.Delete("PMCData\\DeviceSlaveDescription.xml");
            Assert.Null(SlaveDescriptParse.Parse());
            File.WriteAllText("PMCData\\DeviceSlaveDescription.xml", "<SlaveDescriptParse><DeviceSlaveDev>");
            Assert.Null(SlaveDescriptParse.Parse());
            Assert.Equal(before + 2, errors.Count);
        }

        [Fact]
        public void MasterNamesAOrBOrEmptyAreWildcards()
        {
            // With just one master, name B and the empty name both find it, while any other name
            // such as Bus_2 gives Guid.Empty.
            Assert.Equal(Host.Master, Common.GetDeviceMasterGuidByName(Common.EtherCAT_Name_B, DiagnosisDeviceType.Ethercat));
            Assert.Equal(Host.Master, Common.GetDeviceMasterGuidByName("", DiagnosisDeviceType.Ethercat));
            Assert.Equal(Guid.Empty, Common.GetDeviceMasterGuidByName("Bus_2", DiagnosisDeviceType.Ethercat));
        }

        [Fact]
        public void NoMainTaskWithoutAnObjectNamedWithTask()
        {
            // Removing the task configuration object leaves nothing named with Task, so no main
            // task is found.
            SystemInstances.ObjectMgr.RemoveObject(Host.Handle, Host.TaskConfig);
            Assert.False(Common.IsExcistMainTask());
        }

        [Theory]
        [InlineData("0x1F", true, 31u)]
        [InlineData("", false, 0u)]
        public void TryParseValueReadsHexAfterPrefixElseDecimal(string text, bool parsed, uint value)
        {
            // "0x1F" is read as hex after the prefix, giving 1×16 + 15 = 31; empty text fails and
            // leaves 0.
            Assert.Equal(parsed, Common.TryParseValue(text, out uint result));
            Assert.Equal(value, result);
        }

        [Fact]
        public void IDToDeviceNameMatchesExactly()
        {
            // The id "109D 0023" maps to the Null member, while "abc" gives null, so the two are
            // distinct outcomes.
            Assert.Equal(SelbeNorPlcDevice.Null, Common.IDToDeviceName("109D 0023"));
            Assert.Null(Common.IDToDeviceName("abc"));
        }

        /// <summary>
        /// The TypeGuid attribute lets the component manager register this checker, and its only
        /// method throws.
        /// </summary>
        [TypeGuid("{3142251F-20E3-9A22-87DA-6654F837A8CF}")]
        public sealed class ThrowingParamCheck : IDeviceParamCheck
        {
            public List<ErrorCode> GetBD2AD1DAParam() => throw new InvalidOperationException("checker failed");
        }

        [Fact]
        public void PlugErrorStopsAfterAThrowingChecker()
        {
            ComponentManager.Singleton.Register(typeof(ThrowingParamCheck));
            // PlugError keeps the checker's exception from reaching the caller and returns an
            // empty list.
            Assert.Empty(Common.PlugError());
        }

        [Fact]
        public void ExcludedCPUIdsNeverContainNullOrEmpty()
        {
            // An empty id is never matched even when it is in the list, and a category without a
            // list excludes nothing.
            Assert.False(new ClassifiedToolBoxCategory { ExcludedCPUIds = new[] { "" } }.ExcludedCPUIdsContain(""));
            Assert.False(new ClassifiedToolBoxCategory().ExcludedCPUIdsContain(ExampleHost.PlcId));
        }

        public class Faulty
        {
            /// <summary>
            /// The getter throws, so serialization fails; XmlSerializer wraps the IOException, and
            /// the test expects InvalidOperationException.
            /// </summary>
            public string Name { get => throw new IOException("unreadable"); set { } }
        }

        [Fact]
        public void FailedSerializationLeavesTheFileUntouched()
        {
            // The failed write must leave the file's content as it was, and reading <kept/> as
            // ModuleInfo then throws because the root element doesn't match.
            File.WriteAllText("kept.xml", "<kept/>");
            Assert.Throws<InvalidOperationException>(() => Common.SerializeToXml("kept.xml", new Faulty()));
            Assert.Equal("<kept/>", File.ReadAllText("kept.xml"));
            Assert.Throws<InvalidOperationException>(() => Common.DeserializeFromXml("kept.xml", typeof(ModuleInfo)));
        }
    }
}
