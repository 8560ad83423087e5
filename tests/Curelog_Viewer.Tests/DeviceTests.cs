using System;
using System.Linq;
using Xunit;

namespace Curelog_Viewer.Tests
{
    /// <summary>
    /// steuerungDatenlogger against the device stand-in serving tests/data/two_channels.json.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private readonly Device device = new Device(Device.TwoChannels);
        private steuerungDatenlogger logger;

        public DeviceTests()
        {
            Ui.Run(() =>
            {
                logger = SGlobals._steuerungDatenlogger = new steuerungDatenlogger();
                logger.COMPort = device.Port;
            });
        }

        public void Dispose()
        {
            Ui.Run(() => logger.disconnect());
            device.Dispose();
        }

        [Fact]
        public void Connect_ReadsTheDeviceInfo()
        {
            Ui.Run(() =>
            {
                Assert.True(logger.Connect());
                Assert.Equal("30007", logger.iSerialNr);
                Assert.Equal(10700, logger.FirmwareNumber);
                Assert.Equal(2, logger.iChannelQuantity);
                Assert.Equal(new[] { "UVA", "UVB" }, logger.iChannelNames.Take(2));
                Assert.Equal(new double[] { 2000, 1000 }, logger.iChannelMeasRange.Take(2));
                Assert.Equal(steuerungDatenlogger.DT.PRO, logger.i_DeviceTyp);
                Assert.Equal(2, logger.iMeasQuantity);
            });
        }

        [Fact]
        public void LoadMeasDataFromDevice_ReturnsTheFilesMeasurement()
        {
            double[] uva = { 0.0, 10.5, 50.0, 120.25, 200.0, 119.5, 48.0, 9.75 };
            double[] uvb = { 0.0, 5.0, 20.5, 60.0, 100.125, 61.0, 19.0, 4.5 };
            Ui.Run(() =>
            {
                Assert.True(logger.Connect());
                Assert.True(logger.LoadMeasDataFromDevice(1));
                // Eight samples of two channels, interleaved: 16 values.
                Assert.Equal(16, logger.Measerg.Length);
                for (int i = 0; i < uva.Length; i++)
                {
                    // Samples keep 21 bits of the range, interleaved by channel.
                    Assert.Equal(uva[i], logger.Measerg[2 * i], 0.002);
                    Assert.Equal(uvb[i], logger.Measerg[2 * i + 1], 0.002);
                }
                Assert.Equal(40, logger.aktMeasSPS);
                Assert.Equal(new DateTime(2026, 12, 2, 8, 30, 15), logger.aktMeasDate);
                // Each channel's peak is its largest sample: 200.0 for UVA and 100.125 for UVB.
                Assert.Equal(new[] { 200.0, 100.125 }, logger.aktMeasPW.Take(2));
                // The dose is the sample sum divided by the rate. UVA sums to 558.0, and 558.0 /
                // 40 = 13.95.
                Assert.Equal(uva.Sum() / 40, logger.aktMeasDose[0], 3);

                Assert.False(logger.LoadMeasDataFromDevice(3));
            });
        }

        [Fact]
        public void LoadMeasDataFromDevice_TakesAMeasurementThatFillsTheBuffer()
        {
            // 1,440,000 samples of each of two channels: 8,640,000 bytes, all the buffer holds.
            string channel = "[" + string.Join(",", Enumerable.Repeat("1", 1440000)) + "]";
            // The file's device part is kept, and its measurements are replaced by a single
            // measurement of two channels of ones.
            string data = Device.TwoChannels.Substring(0, Device.TwoChannels.IndexOf("\"measurements\""))
                + "\"measurements\": [{\"start\": \"2026-12-02 08:30:15\", \"rateIndex\": 7, \"values\": [" + channel + "," + channel + "]}]}";
            using (Device full = new Device(data))
            {
                Ui.Run(() =>
                {
                    logger.COMPort = full.Port;
                    Assert.True(logger.Connect());
                    Assert.True(logger.LoadMeasDataFromDevice(1));
                    // 2 × 1,440,000 gives 2,880,000 interleaved values, so the last index is
                    // 2,879,999.
                    Assert.Equal(2880000, logger.Measerg.Length);
                    Assert.Equal(1, logger.Measerg[2879999], 0.002);
                });
            }
        }

        [Fact]
        public void NewRateAndThreshold_ReachTheDevice()
        {
            Ui.Run(() =>
            {
                Assert.True(logger.Connect());
                logger.commandSampleRate = 3;
                logger.commandThreshold = 12.5;
                // Both values are zeroed first, so the asserts can pass only if commandInfos reads
                // the new settings back from the device.
                logger.iSampleRate = 0;
                logger.iThreshold = 0;
                Assert.True(logger.commandInfos());
                Assert.Equal(3, logger.iSampleRate);
                Assert.Equal(12.5, logger.iThreshold);
            });
        }
    }
}
