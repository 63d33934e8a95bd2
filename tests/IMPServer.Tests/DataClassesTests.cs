/*
 * Pins by example three rules of the data classes. Presettings compare by field values, not by
 * reference. Acc_Offset_2 has a flat byte indexer and an int indexer that picks one of its two
 * offset sets. MeasureValueArray maps channel numbers to its values.
 */
using IMPServer;
using Xunit;

namespace IMPServer.Tests
{
    /// <summary>The rules of the data classes that the file, preset and live-value jobs rest on.</summary>
    public class DataClassesTests
    {
        [Fact]
        public void PresettingsCompareByValueSoAnEditedPresetIsSeen()
        {
            Presettings stored = new Presettings("Oven", "AB", StartType_.TimeDelay, 10, 5, true, 100, 2, false, 1, 2, 0, "n");
            // The copy constructor gives an equal object; editing notes afterwards makes it
            // unequal, so notes takes part in the comparison.
            Presettings copy = new Presettings(stored);
            Assert.True(copy == stored);
            Assert.False(copy != stored);
            copy.notes = "edited";
            Assert.True(copy != stored);
            Assert.False(copy == stored);
            // Comparing with null gives "not equal" rather than an exception.
            Assert.True(stored != null);
        }

        [Fact]
        public void AccOffsetByteIndexerIsFlatLowThenHighAndIntIndexerIsHighThenLow()
        {
            Acc_Offset_2 offsets = new Acc_Offset_2();
            for (byte i = 0; i < 12; i++)
                offsets[i] = i + 1;
            // Byte indexes 0 to 5 fill Low, with 0 as xO and 5 as zF. Indexes 6 to 11 fill High,
            // so index 6 reads back 7.
            Assert.Equal(1, offsets.Low.xO);
            Assert.Equal(6, offsets.Low.zF);
            Assert.Equal(7, offsets.High.xO);
            Assert.Equal(12, offsets.High.zF);
            // The int indexer orders the pair the other way: 0 gives High, 1 gives Low and any
            // other index gives null.
            Assert.Same(offsets.High, offsets[0]);
            Assert.Same(offsets.Low, offsets[1]);
            Assert.Null(offsets[2]);
            // Byte index 12 lies past the twelve values and reads as 0.
            Assert.Equal(0, offsets[(byte)12]);
        }

        [Fact]
        public void MeasureValueArrayIndexerMapsChannelsHumidityAndItsTemperature()
        {
            // The arguments are time, ten channels, humidity and the humidity sensor's
            // temperature, in that order.
            MeasureValueArray values = new MeasureValueArray(3.0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 45.5, 21.5);
            Assert.Equal(1, values[0]);
            Assert.Equal(10, values[9]);
            Assert.Equal(45.5, values[10]);
            Assert.Equal(21.5, values[11]);
            // Index 12 lies past the humidity temperature and reads as 0.
            Assert.Equal(0, values[12]);
            values[-1] = 5;
            // Writing index -1 leaves time alone, as the copy still carries 3.0.
            Assert.Equal(3.0, new MeasureValueArray(values).time);
        }
    }
}
