/*
 * Holds one serializable measurement record: a list of timed sample rows, a list of ZedGraph
 * PointD pairs, an integer resolution and a set of string header fields. The copy constructor
 * deep-copies both lists so the new record can be changed without touching the source. The string
 * fields are shared between the two records, which has no visible effect because .NET strings are
 * immutable.
 */
using System.Collections.Generic;
using System;
using ZedGraph;

namespace IMPServer
{
    /// <summary>
    /// [Serializable] marks every field here for runtime serialization, so the set of fields is
    /// part of the saved form.
    /// </summary>
    [Serializable]
    public class MeasureData
    {
        public int ACCResolution = 0;
        public List<MeasureValueArray> MVAList = new List<MeasureValueArray>();
        public List<PointD> SVList = new List<PointD>();

        public String IMPBootstrapVersion = "";
        public String IMPApplicationVersion = "";
        public String IMPSerialNumber = "";
        public String IMPCalibrationMark = "";
        public string Notes2 = "";
        public string Measuretype = "";
        public string TesterConfig = "";
        public String MeasureNumber = "";
        public String MeasureDELTAt = "";
        public String MeasureTargettemperature = "";
        public String MeasureDate = "";
        public String MeasureTime = "";
        public String MeasureNumber2 = "";
        public String MeasureFree1 = "";
        public String MeasureFree2 = "";
        
        /// <summary>
        /// Leaves both lists empty and every string field empty, while ACCResolution keeps its
        /// initializer value of 0.
        /// </summary>
        public MeasureData()
        {
            this.MVAList.Clear();
            this.SVList.Clear();
            this.IMPBootstrapVersion = "";
            this.IMPApplicationVersion = "";
            this.IMPSerialNumber = "";
            this.IMPCalibrationMark = "";
            this.Notes2 = "";
            this.Measuretype = "";
            this.TesterConfig = "";
            this.MeasureNumber = "";
            this.MeasureDELTAt = "";
            this.MeasureTargettemperature = "";
            this.MeasureDate = "";
            this.MeasureTime = "";
            this.MeasureNumber2 = "";
            this.MeasureFree1 = "";
            this.MeasureFree2 = "";
        }
        /// <summary>
        /// md must not be null, and neither may any row in md.MVAList, since both are read without
        /// checks.
        /// </summary>
        public MeasureData(MeasureData md)
        {
            this.ACCResolution = md.ACCResolution;
            this.MVAList.Clear();
            // Each row is rebuilt rather than added by reference, so later edits to the rows of
            // either record stay separate.
            for(int i = 0; i < md.MVAList.Count; i++)
            {
                MeasureValueArray mva = new MeasureValueArray();
                mva.time = md.MVAList[i].time;
                // Indices 0 to 11 cover y0 through y9, then humidity at 10 and humiTemp at 11;
                // time has no index, which is why it is copied separately above.
                for(int j = 0; j < 12; j++)
                        {
                            mva[j] = md.MVAList[i][j];
                }

                this.MVAList.Add(mva);
            }
            this.SVList.Clear();
            for(int i = 0; i < md.SVList.Count; i++)
            {
                // New PointD values are created from X and Y instead of reusing the entries of md.
                this.SVList.Add(new PointD(md.SVList[i].X, md.SVList[i].Y));
            }

            this.IMPBootstrapVersion = md.IMPBootstrapVersion;
            this.IMPApplicationVersion = md.IMPApplicationVersion;
            this.IMPSerialNumber = md.IMPSerialNumber;
            this.IMPCalibrationMark = md.IMPCalibrationMark;
            this.Notes2 = md.Notes2;
            this.Measuretype = md.Measuretype;
            this.TesterConfig = md.TesterConfig;
            this.MeasureNumber = md.MeasureNumber;
            this.MeasureDELTAt = md.MeasureDELTAt;
            this.MeasureTargettemperature = md.MeasureTargettemperature;
            this.MeasureDate = md.MeasureDate;
            this.MeasureTime = md.MeasureTime;
            this.MeasureNumber2 = md.MeasureNumber2;
            this.MeasureFree1 = md.MeasureFree1;
            this.MeasureFree2 = md.MeasureFree2;
        }

        //** destructor
        ~MeasureData()
        {
        }
    }
}
