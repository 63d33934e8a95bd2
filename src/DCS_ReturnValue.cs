/*
 * Plain result holders with public fields and no logic. One pairs a radius with a minimum point
 * and a maximum point. One holds per-axis error flags with three pairs of indices. One holds four
 * integer periods. PointB supplies the flag pair, and an exception type carries a message string.
 */
using ZedGraph;

namespace IMPServer
{
    public class DCS2_ReturnValue
    {
        public double Radius = 0;
        public PointD 
            Min = new PointD(),
            Max = new PointD();
        /// <summary>
        /// The parameterless constructor repeats the field initializers, which gives a zero radius
        /// and two default points.
        /// </summary>
        public DCS2_ReturnValue()
        {
            Radius = 0;
            Min = new PointD();
            Max = new PointD();
        }

        /// <summary>
        /// Min and Max get fresh points, with X and Y copied one by one from the arguments.
        /// </summary>
        public DCS2_ReturnValue(double radius, 
            PointD min, PointD max ) 
        {
            Radius = radius;
            Min = new PointD();
            Min.X = min.X;
            Min.Y = min.Y;
            Max = new PointD();
            Max.X = max.X;
            Max.Y = max.Y;
        }
        public DCS2_ReturnValue(double radius,
            double minX, double minY, double maxX, double maxY)
        {
            Radius = radius;
            Min = new PointD();
            Min.X = minX;
            Min.Y = minY;
            Max = new PointD();
            Max.X = maxX;
            Max.Y = maxY;
        }
      
    }


    public class DCS3_ReturnValue
    {
        /// <summary>
        /// Both flags start false. The six index fields start at -1 and keep that value until a
        /// caller assigns them.
        /// </summary>
        public PointB Fehler = new PointB();
        public int
            SchnittBeginX = -1, SchnittBeginY = -1,
            SchnittMitteX = -1, SchnittMitteY = -1,
            SchnittEndeX  = -1, SchnittEndeY  = -1;
        public DCS3_ReturnValue()
        {
           
        }

        public DCS3_ReturnValue (bool fehlerX, bool fehlerY)
        {
            this.Fehler.X = fehlerX;
            this.Fehler.Y = fehlerY;
        }
        /// <summary>
        /// The flags are copied into this instance's own PointB, so later changes to the argument's
        /// flags do not reach this object.
        /// </summary>
        public DCS3_ReturnValue(PointB fehler)
        {
            this.Fehler.X = fehler.X;
            this.Fehler.Y = fehler.Y;
        }
    }
    public class DCS4_ReturnValue
    {
        /// <summary>
        /// All four periods stay 0 unless the four-argument constructor sets them.
        /// </summary>
        public int
            PeriodendauerX,
            PeriodendauerX_2,
            PeriodendauerY,
            PeriodendauerY_2;
        public DCS4_ReturnValue()
        {
        }
        public DCS4_ReturnValue(
            int periodendauerX,
            int periodendauerX_2,
            int periodendauerY,
            int periodendauerY_2)
        {
            PeriodendauerX = periodendauerX;
            PeriodendauerX_2 = periodendauerX_2;
            PeriodendauerY = periodendauerY;
            PeriodendauerY_2 = periodendauerY_2;
        }
    }

    /// <summary>
    /// One error flag per axis, X and Y, passed by ref to the shake evaluation.
    /// </summary>
    public class PointB
    {
        public bool X, Y;
    }

    /// <summary>
    /// Thrown when the shake evaluation finds no period on either axis.
    /// </summary>
    public class NoFrequenceDetectException : System.Exception
    {
        public NoFrequenceDetectException(string message) : base(message) { }
    }
}
