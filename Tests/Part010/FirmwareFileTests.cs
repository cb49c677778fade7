/*
 * Round-trips firmware files through Deserializer.Deserialize. Each test serializes one concrete
 * file type into a temporary folder and reads it back. It then checks the returned type and its
 * values and, when asked to create them, the firmware files written to the three target paths.
 * Each test gets a fresh folder, which Dispose deletes with everything in it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using FirmwareFileFormat;
using Xunit;

namespace Tests.Part010
{
    public class FirmwareFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FirmwareFileTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        private string P(string name) => Path.Combine(dir, name);

        // Writes the file the way the Deserializer reads it: XmlSerializer of the concrete type.
        private string Write<T>(T file)
        {
            string path = P("fw" + BaseFWFile.FileFormat);
            using (var sw = new StreamWriter(path))
                new XmlSerializer(typeof(T)).Serialize(sw, file);
            return path;
        }

        /// <summary>
        /// The three paths receive the MCU and FPGA firmware of a TMC file and the MCU firmware of
        /// a TM file, and create decides whether anything is written.
        /// </summary>
        private BaseFWFile Read(string path, bool create) =>
            Deserializer.Deserialize(path, P("tmc_mcu"), P("tmc_fpga"), P("tm_mcu"), create);

        [Fact]
        public void ReadsFirmwareFile()
        {
            var r = Read(Write(new FirmwareFile { VersionHW = "hw", FirmwareMCU = "m", FirmwareFPGA = "f" }), false);
            Assert.IsType<FirmwareFile>(r);
            Assert.Equal("hw", r.VersionHW);
            // With create set to false, nothing is written to the target paths.
            Assert.False(File.Exists(P("tmc_mcu")));
        }

        [Fact]
        public void ReadsTmcVersion2AndWritesFirmware()
        {
            var r = Read(Write(new TMC_version_2 { CriticalUpdate = true, FirmwareMCU = "m", FirmwareFPGA = "f" }), true);
            Assert.True(Assert.IsType<TMC_version_2>(r).CriticalUpdate);
            Assert.Equal("m", File.ReadAllText(P("tmc_mcu")));
            Assert.Equal("f", File.ReadAllText(P("tmc_fpga")));
        }

        [Fact]
        public void ReadsTmVersion1AndWritesFirmware()
        {
            var r = Read(Write(new TM_version_1 { VersionMCU = 1.5, FirmwareMCU = "m" }), true);
            Assert.Equal(FileVersion.TM_1, Assert.IsType<TM_version_1>(r).FileVersion);
            Assert.Equal("m", File.ReadAllText(P("tm_mcu")));
        }

        [Fact]
        public void WritesFirmwareFileFirmware()
        {
            // A plain FirmwareFile sends its firmware to the same two paths as TMC_version_2 does.
            Read(Write(new FirmwareFile { FirmwareMCU = "m", FirmwareFPGA = "f" }), true);
            Assert.Equal("m", File.ReadAllText(P("tmc_mcu")));
            Assert.Equal("f", File.ReadAllText(P("tmc_fpga")));
        }

        [Fact]
        public void UnknownFileGivesNull()
        {
            // The root element matches no known type, so the result is null rather than an
            // exception.
            File.WriteAllText(P("x.sifw"), "<Other />");
            Assert.Null(Read(P("x.sifw"), false));
        }
    }
}
