/*
 * Declares the shared vocabulary of the IMPServer namespace: option enums for start mode,
 * calibration warnings and customer variant, the Analysis view selector, numbered message result
 * codes, and delegate signatures for handlers, some taking an Analysis or int values. The IMP
 * namespace adds two empty classes.
 */
namespace IMPServer
{
    public enum StartType_
    {
        TimeDelay,
        Button,
        OnTime,
        OnTargetTemperature,
    }

    public enum CalibrationWarnType_
    {
        ON,
        OFF,
        OFFTILL,
    }

    public enum CustomerVersion
    {
        None,
        RaldaZa,
    }

    public delegate void ShowGradientTempMessageHandler(Analysis state);
    public delegate void SetItemsToIntegrateMessageHandler(int valueX, int valueY);
    public delegate void StartCalcCalibrationTempEventMessageHandler();
    public delegate void SetCalibrationTempMessageHandler();
    public delegate void SetCalibrationFrequenzMessageHandler();
    public delegate void CloseFormCalibrationFrequenzMessageHandler();
    public delegate void SetPhysicalValueToShowMessageHandler(int value);
    public delegate void SaveAdjustedFileMessageHandler();

    /// <summary>
    /// Members after Original count up from 0, so Deviation has the value 4.
    /// </summary>
    public enum Analysis : int
    {
        Original = 0,
        Gradient_1,
        Gradient_2,
        Integral,
        Deviation
    }

    public enum MessageError : int
    {
        /// <summary>
        /// Success is 0, and each later error takes the next integer, 1 through 10, so any nonzero
        /// value is a failure.
        /// </summary>
        MessageReceiveOK = 0x00,
        MessageNotSentNoIMP,
        MessageReceiveTimeOut,
        NoComPresent,
        MessageNotYetComplete,
        MessageIsEmty,
        MessageTooShort,
        MessageCRCError,
        MessageIsWrong,
        MessageReceivedHandlerMissing,
        MessageBufferOverflow
    }
}

namespace IMP
{
    /// <summary>
    /// Element types of the form's per-sensor arrays (MultipleAcc, MultipleTemp, MultipleHumD, MultipleHumA).
    /// </summary>
    public class Acceleration { }
    /// <summary>
    /// Like Acceleration, it has no members.
    /// </summary>
    public class Temperature { }
}
