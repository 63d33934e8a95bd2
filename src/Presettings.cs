/*
 * Stores the settings for one measurement run: name, tester, start mode and delays, point count
 * and interval, on/off flags, range and evaluation numbers, and notes. It is serializable and has
 * value equality. ==, != and Equals all compare the same thirteen fields one by one and stop at
 * the first difference. GetHashCode combines those same fields so that equal instances hash alike.
 */
using System;

namespace IMPServer
{
    [Serializable]
    public class Presettings
    {
        /// <summary>
        /// These initializers supply the defaults used by the parameterless constructor, such as
        /// name "user", 10 measure points and an interval of 1.
        /// </summary>
        public String name = "user";
        public String tester = "";
        public StartType_ startType = StartType_.OnTime;
        public int startDelay = 1;
        public int startButtonDelay = 1;
        public bool tempEnabled = true;
        public int measurePoints = 10;
        public int measuringIntervall = 1;
        public bool shakeEnabled = true;
        public int frequencyRange = 0;
        public int amplitudeRange = 0;
        public int evaluationNumber = 0;
        public String notes = "";   

        public Presettings()
        {

        }
        /// <summary>
        /// Arguments come in the same order as the field declarations and are assigned without
        /// range checks, so any int, including zero or a negative value, is kept as given.
        /// </summary>
        public Presettings(String Name, String Tester, StartType_ StartType, int StartDelay, int StartButtonDelay, 
            bool TempEnabled, int MeasurePoints, int MeasuringIntervall, bool ShakeEnabled, int FrequencyRange,
            int AmplitudeRange, int EvaluationNumber, String Notes)
        {
            name = Name;
            tester = Tester;
            startType = StartType;
            startDelay = StartDelay;
            startButtonDelay = StartButtonDelay;
            tempEnabled = TempEnabled;
            measurePoints = MeasurePoints;
            measuringIntervall = MeasuringIntervall;
            shakeEnabled = ShakeEnabled;
            frequencyRange = FrequencyRange;
            amplitudeRange = AmplitudeRange;
            evaluationNumber = EvaluationNumber;
            notes = Notes;
        }
        /// <summary>
        /// p must not be null; the copy goes field by field, and the string fields share
        /// references, which has no visible effect because strings are immutable.
        /// </summary>
        public Presettings(Presettings p)
        {
            name = p.name;
            tester = p.tester;
            startType = p.startType;
            startDelay = p.startDelay;
            startButtonDelay = p.startButtonDelay;
            tempEnabled = p.tempEnabled;
            measurePoints = p.measurePoints;
            measuringIntervall = p.measuringIntervall;
            shakeEnabled = p.shakeEnabled;
            frequencyRange = p.frequencyRange;
            amplitudeRange = p.amplitudeRange;
            evaluationNumber = p.evaluationNumber;
            notes = p.notes;
        }
        
        //** destructor
        ~Presettings()
        {
        }

        /// <summary>
        /// The result is the negation of ==, since both operators test the same fields in the same
        /// order.
        /// </summary>
        public static bool operator != (Presettings p1, Presettings p2)
        {
            // ReferenceEquals covers both the same instance and the case where both sides are
            // null, so two null references compare as not different.
            if (object.ReferenceEquals(p1, p2))
            {
                return false;
            }
            // Casting to object makes this a plain reference check; comparing Presettings values
            // with == here would call the overloaded operator again and recurse without end.
            if ((object)p1 == null || (object)p2 == null)
            {
                return true;
            }
            // Because name is typed as String, != is a string value comparison, so two separate
            // strings with the same text count as equal, and a null name matches only another
            // null.
            if (p1.name != p2.name)
            {
                return true;
            }
            if (p1.tester != p2.tester)
            {
                return true;
            }
            if(p1.startType != p2.startType)
            {
                return true;
            }
            if (p1.startDelay != p2.startDelay)
            {
                return true;
            }
            if (p1.startButtonDelay != p2.startButtonDelay)
            {
                return true;
            }
            if (p1.tempEnabled != p2.tempEnabled)
            {
                return true;
            }
            if (p1.measurePoints != p2.measurePoints)
            {
                return true;
            }
            if (p1.measuringIntervall != p2.measuringIntervall)
            {
                return true;
            }
            if (p1.shakeEnabled != p2.shakeEnabled)
            {
                return true;
            }
            if (p1.frequencyRange != p2.frequencyRange)
            {
                return true;
            }
            if (p1.amplitudeRange != p2.amplitudeRange)
            {
                return true;
            }
            if (p1.evaluationNumber != p2.evaluationNumber)
            {
                return true;
            }
            if (p1.notes != p2.notes)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true only when both operands are the same reference, both are null, or all
        /// thirteen fields match.
        /// </summary>
        public static bool operator == (Presettings p1, Presettings p2)
        {
            if (object.ReferenceEquals(p1, p2))
            {
                return true;
            }
            // Null against non-null gives false; with the both-null case already handled above,
            // this keeps the field checks below from reading a null operand.
            if ((object)p1 == null || (object)p2 == null)
            {
                return false;
            }
            if (p1.name != p2.name)
            {
                return  false;
            }
            if (p1.tester != p2.tester)
            {
                return  false;
            }
            if (p1.startType != p2.startType)
            {
                return false;
            }
            if (p1.startDelay != p2.startDelay)
            {
                return false;
            }
            if (p1.startButtonDelay != p2.startButtonDelay)
            {
                return false;
            }
            if (p1.tempEnabled != p2.tempEnabled)
            {
                return false;
            }
            if (p1.measurePoints != p2.measurePoints)
            {
                return false;
            }
            if (p1.measuringIntervall != p2.measuringIntervall)
            {
                return false;
            }
            if (p1.shakeEnabled != p2.shakeEnabled)
            {
                return false;
            }
            if (p1.frequencyRange != p2.frequencyRange)
            {
                return false;
            }
            if (p1.amplitudeRange != p2.amplitudeRange)
            {
                return false;
            }
            if (p1.evaluationNumber != p2.evaluationNumber)
            {
                return false;
            }
            if (p1.notes != p2.notes)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Gives the same result as == for a non-null argument, so collections that call Equals
        /// agree with code that uses the operator.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // as yields null for an object of any other type, so comparing with a non-Presettings
            // object returns false instead of throwing.
            Presettings p = obj as Presettings;
            if ((object)p == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            if (p.name != this.name)
            {
                return false;
            }
            if (p.tester != this.tester)
            {
                return false;
            }
            if (p.startType != this.startType)
            {
                return false;
            }
            if (p.startDelay != this.startDelay)
            {
                return false;
            }
            if (p.startButtonDelay != this.startButtonDelay)
            {
                return false;
            }
            if (p.tempEnabled != this.tempEnabled)
            {
                return false;
            }
            if (p.measurePoints != this.measurePoints)
            {
                return false;
            }
            if (p.measuringIntervall != this.measuringIntervall)
            {
                return false;
            }
            if (p.shakeEnabled != this.shakeEnabled)
            {
                return false;
            }
            if (p.frequencyRange != this.frequencyRange)
            {
                return false;
            }
            if (p.amplitudeRange != this.amplitudeRange)
            {
                return false;
            }
            if (p.evaluationNumber != this.evaluationNumber)
            {
                return false;
            }
            if (p.notes != this.notes)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// XORs the hashes of the same thirteen fields, so instances that are equal by Equals share
        /// a hash. name, tester and notes must be non-null here or the call throws, even though the
        /// equality checks accept null strings. Equal int values cancel under XOR: startDelay 1
        /// with startButtonDelay 2 hashes the same as 2 with 1. That is allowed, because only equal
        /// objects need equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.name.GetHashCode() ^ this.tester.GetHashCode() ^ this.startType.GetHashCode() ^ this.startDelay.GetHashCode() ^ this.startButtonDelay.GetHashCode() ^ this.tempEnabled.GetHashCode() ^
        this.measurePoints.GetHashCode() ^ this.measuringIntervall.GetHashCode() ^ this.shakeEnabled.GetHashCode()  ^ this.frequencyRange.GetHashCode() ^ this.amplitudeRange.GetHashCode() ^
        this.evaluationNumber.GetHashCode() ^ this.notes.GetHashCode();
        }

    }
}
