/*
 * Holds unit choices and calibration data. Two classes map a boolean to a unit text: speed in rpm
 * or Hz, and temperature in °C or °F. Two serializable classes hold offset and factor values per
 * axis for a low and a high range. Acc_Offset_2 groups two Acc_Offset sets and lets callers reach
 * them either as whole sets or as twelve flat values by index.
 */
using System;
namespace IMPServer
{
    #region shake unit structures
    internal class ShakeUnit
    {
        private const string RPM = "rpm";
        private const bool internRpm = true;
        private const string HZ = "Hz";
        private const bool internHz = false;
        /// <summary>
        /// True means rpm, matching the Rpm property; false means Hz.
        /// </summary>
        private bool internValue;
        /// <summary>
        /// Null until Value is first set, because only the setter fills it.
        /// </summary>
        private string internStr;

        public bool Value
        {
            get { return this.internValue; }
            set {
                this.internValue = value;
                if (value)
                    this.internStr = RPM;
                else this.internStr = HZ;
            }
        }
        public string Str
        {
            get { return this.internStr; }
        }
        /// <summary>
        /// Rpm and Hz return the constant flag values, so callers can write unit.Value = unit.Rpm
        /// instead of a bare true.
        /// </summary>
        public bool Rpm
        {
            get { return internRpm; }
        }
        public bool Hz
        {
            get { return internHz; }
        }
        public override string ToString()
        {
            if (this.internValue)
            {
                return HZ;
            }
            else 
            {
                return RPM;
            }
        }
    }
    #endregion
    #region temperature_unit structures
    internal class TemperatureUnit
    {
        private const string FAHRENHEIT = "°C";
        private const bool internFahrenheit = true;
        private const string CELSIUS = "°C";
        private const bool internCelsius = false;
        /// <summary>
        /// True means Fahrenheit, matching the Fahrenheit property; Str then reads "°F", otherwise
        /// "°C".
        /// </summary>
        private bool internValue;
        /// <summary>
        /// Null until Value is first set.
        /// </summary>
        private string internStr;

        public bool Value
        {
            get { return this.internValue; }
            set {
                this.internValue = value;
                if (value)
                    this.internStr = "°F";
                else this.internStr = "°C";
            }
        }
        public string Str
        {
            get { return this.internStr; }
        }
        public bool Fahrenheit
        {
            get { return internFahrenheit; }
        }
        public bool Celsius
        {
            get { return internCelsius; }
        }
        /// <summary>
        /// Both branches return "°C"; Str is the member whose text follows Value.
        /// </summary>
        public override string ToString()
        {
            if (this.internValue)
            {
                return "°C";
            }
            else
            {
                return "°C";
            }
                
        }
    }
    #endregion
     #region Acc_offset_N  ( Acc_Offset_2 / Acc_Offset )
    /// <summary>
    /// Both Acc_Offset sets are serialized along with it. The comment below gives the flat index of
    /// each value under the byte indexer.
    /// </summary>
    [Serializable]
    public class Acc_Offset_2
    {
        // 00 : 10g Low(g)
        //      00 :  X Offset
        //      01 :  Y Offset
        //      02 :  Z Offset
        //      03 :  X Faktor
        //      04 :  Y Faktor
        //      05 :  Z Faktor
        // 01 : 10g High(g)
        //      06 :  X Offset
        //      07 :  Y Offset
        //      08 :  Z Offset
        //      09 :  X Faktor
        //      10 :  Y Faktor
        //      11 :  Z Faktor
        public Acc_Offset Low;
        public Acc_Offset High;
        public Acc_Offset_2()
        {
            Low = new Acc_Offset();
            High = new Acc_Offset();
        }
        /// <summary>
        /// This overload sets only the offsets; all six factors keep their initial 0.
        /// </summary>
        public Acc_Offset_2(
            double XOL, double YOL, double ZOL,
            double XOH, double YOH, double ZOH)
        {
            Low = new Acc_Offset();
            High = new Acc_Offset();
            Low.xO = XOL;
            Low.yO = YOL;
            Low.zO = ZOL;

            High.xO = XOH;
            High.yO = YOH;
            High.zO = ZOH;
        }

        public Acc_Offset_2(
            double XOL, double YOL, double ZOL,
            double XFL, double YFL, double ZFL,
            double XOH, double YOH, double ZOH,
            double XFH, double YFH, double ZFH)
        {
            Low = new Acc_Offset();
            High = new Acc_Offset();
            Low.xO = XOL;
            Low.yO = YOL;
            Low.zO = ZOL;
            Low.xF = XFL;
            Low.yF = YFL;
            Low.zF = ZFL;
            High.xO = XOH;
            High.yO = YOH;
            High.zO = ZOH;
            High.xF = XFH;
            High.yF = YFH;
            High.zF = ZFH;
        }
        /// <summary>
        /// Index 0 gives High and index 1 gives Low, the reverse of the flat byte order. Other
        /// indices read null, and writes to them are ignored.
        /// </summary>
        internal Acc_Offset this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return this.High;
                    case 1: return this.Low;
                    default: return null;
                }
            }
            set
            {
                switch (index)
                {
                    case 0: this.High = value; break;
                    case 1: this.Low = value; break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Flat access by byte index 0 to 11 as in the table above: 0 to 5 reach Low and 6 to 11
        /// reach High. An int argument selects the other indexer, so offsets[(byte)3] reads Low.xF
        /// while offsets[3] returns null. Out-of-range bytes read 0, and writes to them are
        /// ignored.
        /// </summary>
        internal double this[byte index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Low.xO;
                    case 1: return Low.yO;
                    case 2: return Low.zO;
                    case 3: return Low.xF;
                    case 4: return Low.yF;
                    case 5: return Low.zF;
                    case 6: return High.xO;
                    case 7: return High.yO;
                    case 8: return High.zO;
                    case 9: return High.xF;
                    case 10: return High.yF;
                    case 11: return High.zF;
                    default: return 0;
                }
            }
            set
            {
                switch (index)
                {
                    case 0: Low.xO = value ; break;
                    case 1: Low.yO = value ; break;
                    case 2: Low.zO = value ; break;
                    case 3: Low.xF = value ; break;
                    case 4: Low.yF = value ; break;
                    case 5: Low.zF = value ; break;
                    case 6: High.xO = value ; break;
                    case 7: High.yO = value ; break;
                    case 8: High.zO = value ; break;
                    case 9: High.xF = value ; break;
                    case 10: High.yF = value ; break;
                    case 11: High.zF = value ; break;
                    default: break;

                }
            }
        }
        /// <summary>
        /// Zeroes all twelve values; the Low and High objects themselves are kept.
        /// </summary>
        public void Reset()
        {
            Low.Reset();
            High.Reset();
        }
    }
    [Serializable]
    public class Acc_Offset
    {
        /// <summary>
        /// Offsets xO, yO, zO and factors xF, yF, zF per axis, all 0 until set.
        /// </summary>
        public double xO = 0;
        public double yO = 0;
        public double zO = 0;
        public double xF = 0;
        public double yF = 0;
        public double zF = 0;

        public Acc_Offset()
        {}
        public Acc_Offset(double XO, double YO, double ZO)
        {
            xO = XO;
            yO = YO;
            zO = ZO;
        }
        public Acc_Offset(double XO, double YO, double ZO,
            double XF, double YF, double ZF)
        {
            xO = XO;
            yO = YO;
            zO = ZO;
            xF = XF;
            yF = YF;
            zF = ZF;
        }
        /// <summary>
        /// Indices 0 to 5 follow the order xO, yO, zO, xF, yF, zF, the same order as the Low half
        /// of the flat Acc_Offset_2 indexer. Other indices read 0, and writes to them are ignored.
        /// </summary>
        internal double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return this.xO;
                    case 1: return this.yO;
                    case 2: return this.zO;
                    case 3: return this.xF;
                    case 4: return this.yF;
                    case 5: return this.zF;
                    default: return 0;
                }
            }
            set
            {
                switch (index)
                {
                    case 0: this.xO = value; break;
                    case 1: this.yO = value; break;
                    case 2: this.zO = value; break;
                    case 3: this.xF = value; break;
                    case 4: this.yF = value; break;
                    case 5: this.zF = value; break;
                    default: break;
                }
            }
        }
        public void Reset()
        {
            xO = 0;
            yO = 0;
            zO = 0;
            xF = 0;
            yF = 0;
            zF = 0;
        }
    }
    #endregion

    
}
