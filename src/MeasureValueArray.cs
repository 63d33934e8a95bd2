/*
 * Represents one timed sample row: ten channel values y0 to y9, a humidity reading, its
 * temperature and a time stamp, all as doubles. Each constructor fills a subset of these and
 * leaves the rest at the default 0.0, while the copy constructor takes all thirteen fields. The
 * integer indexer gives loop access to the twelve non-time values, and MeasureData's copy
 * constructor relies on it to copy rows index by index.
 */
using System;

namespace IMPServer
{
    [Serializable]
    public class MeasureValueArray
    {
        public double y0;
        public double y1;
        public double y2;
        public double y3;
        public double y4;
        public double y5;
        public double y6;
        public double y7;
        public double y8;
        public double y9;
        public double humidity;
        public double humiTemp;
        /// <summary>
        /// time sits outside the indexer, so code that walks indices 0 to 11 must copy it
        /// separately.
        /// </summary>
        public double time;

        public MeasureValueArray()
        {
        }
        /// <summary>
        /// Every field except time stays 0.0, so a row built this way reads 0.0 on all channels and
        /// on humidity.
        /// </summary>
        public MeasureValueArray(double Time)
        {
            this.time = Time;
        }
        public MeasureValueArray(double Time, double Humidity)
        {
            this.time = Time;
            this.humidity = Humidity;
        }
        public MeasureValueArray(double Time, double Humidity, double HumiTemp)
        {
            this.time = Time;
            this.humidity = Humidity;
            this.humiTemp = HumiTemp;
        }
        /// <summary>
        /// Sets time and the ten channels, while humidity and humiTemp stay 0.0.
        /// </summary>
        public MeasureValueArray(double Time, double Y0, double Y1, double Y2, double Y3, double Y4, double Y5, double Y6, double Y7, double Y8, double Y9)
        {
            this.time = Time;
            this.y0 = Y0;
            this.y1 = Y1;
            this.y2 = Y2;
            this.y3 = Y3;
            this.y4 = Y4;
            this.y5 = Y5;
            this.y6 = Y6;
            this.y7 = Y7;
            this.y8 = Y8;
            this.y9 = Y9;
        }
        /// <summary>
        /// Humidity and HumiTemp come last in the argument list even though they are assigned
        /// first; each goes to its own field, so the order of assignment has no effect.
        /// </summary>
        public MeasureValueArray(double Time, double Y0, double Y1, double Y2, double Y3, double Y4, double Y5, double Y6, double Y7, double Y8, double Y9, double Humidity, double HumiTemp)
        {
            this.time = Time;
            this.humidity = Humidity;
            this.humiTemp = HumiTemp;
            this.y0 = Y0;
            this.y1 = Y1;
            this.y2 = Y2;
            this.y3 = Y3;
            this.y4 = Y4;
            this.y5 = Y5;
            this.y6 = Y6;
            this.y7 = Y7;
            this.y8 = Y8;
            this.y9 = Y9;
        }
        /// <summary>
        /// mva must not be null; all thirteen fields are copied, time included, which a loop over
        /// indices 0 to 11 would not do.
        /// </summary>
        public MeasureValueArray(MeasureValueArray mva)
        {
            this.time = mva.time;
            this.humidity = mva.humidity;
            this.humiTemp = mva.humiTemp;
            this.y0 = mva.y0;
            this.y1 = mva.y1;
            this.y2 = mva.y2;
            this.y3 = mva.y3;
            this.y4 = mva.y4;
            this.y5 = mva.y5;
            this.y6 = mva.y6;
            this.y7 = mva.y7;
            this.y8 = mva.y8;
            this.y9 = mva.y9;
        }

        /// <summary>
        /// Maps 0 to 9 onto y0 to y9, 10 onto humidity and 11 onto humiTemp; for example row[10] =
        /// 45.0 sets humidity, and row[10] then returns 45.0.
        /// </summary>
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this.y0;
                    case 1:
                        return this.y1;
                    case 2:
                        return this.y2;
                    case 3:
                        return this.y3;
                    case 4:
                        return this.y4;
                    case 5:
                        return this.y5;
                    case 6:
                        return this.y6;
                    case 7:
                        return this.y7;
                    case 8:
                        return this.y8;
                    case 9:
                        return this.y9;
                    case 10:
                        return this.humidity;
                    case 11:
                        return this.humiTemp;
                    // Any other index, negative or above 11, reads as 0.0 instead of throwing, so
                    // a loop bound that is too large yields zeros without an error.
                    default:
                        return 0.0;
                }
            }

            set
            {
                // With no default case, a write to an index outside 0 to 11 is ignored; row[12] =
                // 5.0 leaves every field as it was.
                switch (index)
                {
                    case 0:
                        this.y0 = value;
                        break;
                    case 1:
                        this.y1 = value;
                        break;
                    case 2:
                        this.y2 = value;
                        break;
                    case 3:
                        this.y3 = value;
                        break;
                    case 4:
                        this.y4 = value;
                        break;
                    case 5:
                        this.y5 = value;
                        break;
                    case 6:
                        this.y6 = value;
                        break;
                    case 7:
                        this.y7 = value;
                        break;
                    case 8:
                        this.y8 = value;
                        break;
                    case 9:
                        this.y9 = value;
                        break;
                    case 10:
                        this.humidity = value;
                        break;
                    case 11:
                        this.humiTemp = value;
                        break;

                }
            }
        }
        //** destructor
        ~MeasureValueArray()
        {
        }
    }
}
