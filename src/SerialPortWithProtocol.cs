/*
 * Wraps a SerialPort in a request/reply protocol. Each outgoing text is framed as its bytes, then
 * a CRC-8 byte, then the end byte 0x1A, and SendMessage polls the port until a reply arrives or
 * about a second passes. Sent texts and received frames go into two ring buffers that share one
 * read pointer, so the reply in slot i is checked against the message sent into slot i.
 * ReceivedMsgKeeper checks the reply for noise, CRC, length and command echo, then hands both
 * texts to ReceivedMsgHandler, whose result becomes SendMessage's result. OpenPort must succeed
 * before sending, and StatusTextBox and IMPServerForm.myThis must be set because the error paths
 * write to them.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace IMPServer
{
    public class SerialPortWithProtocol
    {
        /// <summary>
        /// Printable range: ReceivedMsgKeeper strips leading reply characters below 0x20 or above
        /// 0x7F before it checks the frame.
        /// </summary>
        private const char LeastPossibleChar = (char)0x20;
        private const char MostPossibleChar = (char)0x7F;
        /// <summary>
        /// Frame terminator. A computed CRC equal to it is sent as crcEOF instead, and the same
        /// swap is made on receipt, so the CRC byte is never taken for the end of a frame.
        /// </summary>
        private const byte EOF = 0x1A;
        private const byte crcEOF = 0x99;
        /// <summary>
        /// Slot count of both ring buffers. One slot always stays free, so at most
        /// MaxSizeMessageBuffer - 1 sent messages can wait for replies.
        /// </summary>
        private const int MaxSizeMessageBuffer = 10500;
        /// <summary>
        /// Running CRC-8 register updated by crc8. SendMessage and ReceivedMsgKeeper seed it to
        /// 0xA1 before each frame.
        /// </summary>
        private byte crc;
        /// <summary>
        /// Received bytes not yet followed by an end byte, one char per byte. It may already hold
        /// the start of the next frame.
        /// </summary>
        private string ReadBuffer = "";
        private string[]
            MessageInBuffer = new string[MaxSizeMessageBuffer],
            MessageOutBuffer = new string[MaxSizeMessageBuffer];
        /// <summary>
        /// Next free slot in MessageOutBuffer, advanced by SendMessage after a successful write.
        /// </summary>
        private int ActualOutMessageBufferPtr = 0;
        /// <summary>
        /// Next free slot in MessageInBuffer, advanced by DataReceivedHandler for each complete
        /// frame.
        /// </summary>
        private int ActualInMessageBufferPtr = 0;
        /// <summary>
        /// Oldest slot whose reply has not been checked; ReceivedMsgKeeper reads both buffers at
        /// this slot. There is nothing to check when it equals the in pointer.
        /// </summary>
        private int ActualReadMessageBufferPtr = 0;
        public bool IsIMPPresent;
        public ToolStripTextBox StatusTextBox;
        /// <summary>
        /// Called with the sent text and the received text of each reply that passes every check.
        /// When it is null, replies end in MessageReceivedHandlerMissing.
        /// </summary>
        internal ReceivedMessageHandler ReceivedMsgHandler;
        private int MessageBufferSize;
        /// <summary>
        /// SendMessage sets it to false. It becomes true only when a checked reply leaves no sent
        /// message unanswered.
        /// </summary>
        private bool isNothingToDo;
        public bool IsOpen
        {
            get { return comport.IsOpen; }
        }
        public bool IsNothingToDo
        {
            get { return isNothingToDo; }
        }
        /// <summary>
        /// These properties expose the MessageError codes, most of them as int, for callers that
        /// compare against int results.
        /// </summary>
        public MessageError MessageReceiveOK
        {
            get { return MessageError.MessageReceiveOK; }
        }
        public int MessageBufferOverflow
        {
            get { return (int)MessageError.MessageBufferOverflow; }
        }
        public int MessageNotSentNoIMP
        {
            get { return (int)MessageError.MessageNotSentNoIMP; }
        }
        public int MessageReceiveTimeOut
        {
            get { return (int)MessageError.MessageReceiveTimeOut; }
        }
        public int MessageNotYetComplete
        {
            get { return (int)MessageError.MessageNotYetComplete; }
        }
        public int MessageIsEmty
        {
            get { return (int)MessageError.MessageIsEmty; }
        }
        public int MessageCRCError
        {
            get { return (int)MessageError.MessageCRCError; }
        }
        public int MessageIsWrong
        {
            get { return (int)MessageError.MessageIsWrong; }
        }
        public int MessageTooShort
        {
            get { return (int)MessageError.MessageTooShort; }
        }
        public int MessageReceivedHandlerMissing
        {
            get { return (int)MessageError.MessageReceivedHandlerMissing; }
        }
        public int NoComPresent
        {
            get { return (int)MessageError.NoComPresent; }
        }
        private SerialPort comport = new SerialPort();


        public SerialPortWithProtocol()
        {
            MessageBufferSize = 10000;
            // Every error the port reports through ErrorReceived only shows a message box; the
            // protocol state is left as it is.
            comport.ErrorReceived += new SerialErrorReceivedEventHandler(port_ErrorReceived);
        }

        public SerialPortWithProtocol(int _MessageBufferSize)
        {
            MessageBufferSize = _MessageBufferSize;
            comport.ErrorReceived += new SerialErrorReceivedEventHandler(port_ErrorReceived);

        }
        private void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show("Internal Error", "SerialPortWithProtocol.port_ErrorReceived");
        }
        //--------------------------------------------------------------------------
        // Open COM Port with baudrate 115000
        // Parameters 
        // COMstr: name of the COM Port to be used
        //--------------------------------------------------------------------------
        public bool OpenPort(string COMstr)
        {
            // Reopening an already open port first drops pending bytes and clears a break
            // condition. The try blocks ignore errors from a port that is already failing.
            if (comport.IsOpen)
            {
                comport.DiscardInBuffer();
                comport.DiscardOutBuffer();
                try { comport.BreakState = false; }
                catch { }
                try { comport.Close(); }
                catch { }
            }
            comport.BaudRate = 115000;
            comport.DataBits = 8;
            comport.StopBits = StopBits.One;
            comport.Parity = Parity.None;
            comport.PortName = COMstr;
            // Both driver buffers hold 450000 bytes, far more than the 1150 bytes
            // DataReceivedHandler takes per call, so a burst waits in the driver between polls.
            comport.WriteBufferSize = 450000;
            comport.ReadBufferSize = 450000;
            // A failing or missing port and a port held by another program are told apart only by
            // the exception type. Any other exception from Open is not caught here.
            try {
             comport.Open(); }
            catch (System.IO.IOException e)
            {
              MessageBox.Show(e.Message);
              StatusTextBox.Text = "IMP isn't on this COM-Port";
              return false;
            }
            catch (System.UnauthorizedAccessException e1)
            {
                MessageBox.Show(e1.Message);
                StatusTextBox.Text = "this COM-Port is used by another device";
                return false;
                }
            // Clear discards the port buffers only while the port is open, so it comes after Open.
            Clear();
            // Only the DataReceived event depends on this threshold; SendMessage polls
            // BytesToRead, so Mono, which does not implement it, can leave it out.
            try { comport.ReceivedBytesThreshold = 0xff; } catch (NotImplementedException) { }
            return true;
        }

        //--------------------------------------------------------------------------
        // Close an open COM Port
        //--------------------------------------------------------------------------
        public void ClosePort()
        {
            try
            {
                // Errors from Close are ignored, so the status is reset even after the device has
                // gone.
                comport.Close();
            }
            catch { }
            IsIMPPresent = false;
            // The status box and the port name in the options dialog are reset through the form's
            // static instance, which must exist when this runs.
            IMPServerForm myform = IMPServerForm.myThis;
            myform.StatusTextBox.Text = "IMP is disconnected";
            myform.dlgOptions.cmbPortName.Text = "";
        }
      
        //--------------------------------------------------------------------------
        // Clear Buffers
        //--------------------------------------------------------------------------
        public void Clear()
        {
            // A port that a failed write has closed has no buffers left to discard.
            if (comport.IsOpen)
            {
                comport.DiscardOutBuffer();
                comport.DiscardInBuffer();
            }
            // A partial frame already read from the port is dropped with the port buffers.
            ReadBuffer = "";
            // Setting the in and read pointers to the out pointer empties both rings without
            // moving the send position, so replies still owed for earlier messages are forgotten.
            ActualReadMessageBufferPtr =
            ActualInMessageBufferPtr =
            ActualOutMessageBufferPtr;


        }

        //--------------------------------------------------------------------------
        // Send a message and wait for the answer
        // Parameters: msg to be sent
        // Return types :	MessageReceiveOK 
        //                  MessageBufferOverflow
        //					MessageNotSentNoIMP		
        //					MessageReceiveTimeOut
        //					MessageCRCError
        //					MessageIsWrong
        //					MessageTooShort
        //					MessageReceivedHandlerMissing
        //--------------------------------------------------------------------------
        public MessageError SendMessage(string msg)
        {
            IMPServerForm myform = IMPServerForm.myThis;
            MessageError value;
           
            // Ring-full check: the message may go only if advancing the out pointer would not land
            // on the read pointer, counting the wrap from the last slot to slot 0. With 10500
            // slots, out 10499 with read 0 is full, and out 5 with read 6 is full.
            if (ActualOutMessageBufferPtr + 1 == MaxSizeMessageBuffer)
            {
                if (ActualReadMessageBufferPtr == 0)
                {
                    return MessageError.MessageBufferOverflow;
                }
            }
            else if ((ActualOutMessageBufferPtr + 1) == ActualReadMessageBufferPtr)
            {
                return MessageError.MessageBufferOverflow;
            }

            // Each char is cast to a byte, keeping only its low 8 bits. The 256-byte frame has
            // room for 254 message bytes plus the CRC byte and the end byte.
            char[] msgarray = msg.ToCharArray();

            byte[] sendbyte = new Byte[256];

            // The 0xA1 seed is also used in ReceivedMsgKeeper, and both ends of the link must
            // start the CRC from the same value.
            crc = 0xA1;
            int i;

            for (i = 0; i < msg.Length; i++)
            {
                sendbyte[i] = (byte)msgarray[i];
                crc8(sendbyte[i]);
            }
            // If the CRC of the text comes out as 0x1A, it is sent as 0x99; ReceivedMsgKeeper
            // applies the same swap before it compares.
            if (crc == EOF)
                crc = crcEOF;
            sendbyte[msg.Length] = crc;
            sendbyte[msg.Length + 1] = EOF;
            try
            {
                // Exactly length + 2 bytes go out: the message, the CRC byte and EOF.
                comport.Write(sendbyte, 0, msg.Length + 2);
            }
            catch
            {
                // A failed write is treated as a lost device, so the port is closed and the form
                // disconnected before the error is returned.
                ClosePort();
                myform.DisconnectIMP();
                MessageBox.Show("IMP is not present", "common transfer error");
                return MessageError.MessageNotSentNoIMP;
            }

            // The text is stored only after a successful write, so a failed send leaves no slot
            // waiting for a reply.
            MessageOutBuffer[ActualOutMessageBufferPtr++] = msg;
            if (ActualOutMessageBufferPtr == MaxSizeMessageBuffer)
                ActualOutMessageBufferPtr = 0;
            isNothingToDo = false;
            // Poll budget: checks run at waittime 100 down to 0, which gives 101 polls 10 ms
            // apart, about one second before MessageReceiveTimeOut.
            int waittime = 100;


            while (true)
            {
                Thread.Sleep(10);
                try
                {
                    // Any received bytes end the wait after one DataReceivedHandler call. If the
                    // frame is still partial, the result is MessageNotYetComplete and the bytes
                    // stay in ReadBuffer for the next call.
                    if (comport.BytesToRead != 0)
                    {
                        MessageError error = DataReceivedHandler();
                        if (error != MessageError.MessageReceiveOK)
                        {
                            // The {0:g} format writes the enum member's name, such as
                            // MessageCRCError.
                            myform.StatusTextBox.Text = 
                                string.Format("Error:{0:g}", error);
                        }
                        value = error;
                        break;
                    }
                
                }
                catch (System.Runtime.Serialization.SerializationException exc)
                {
                    MessageBox.Show("COM-Port Error. Reason: " + exc.Message);
                    Application.Exit();
                }
                catch
                 {
                   
                    // Any other exception from the port closes the main form before the method
                    // reports that no port is present.
                    myform.Close();
                    MessageBox.Show("IMP is not present", "common receive error");
                    return MessageError.NoComPresent;
                }
                
                if (waittime == 0)
                {

                    return MessageError.MessageReceiveTimeOut;
                }
                waittime--;
            }
            return value;
    }


        //--------------------------------------------------------------------------
        // read received data from port
        //--------------------------------------------------------------------------
        private MessageError DataReceivedHandler()
        {
            int eofposition;
            Byte[] readblock = new Byte[1150];
            // At most 1150 bytes are read per call; the rest stays in the driver buffer for a
            // later call.
            int charactersToRead = comport.BytesToRead;

            if (charactersToRead >= readblock.Length)
                charactersToRead = readblock.Length;
            comport.Read(readblock, 0, charactersToRead);
            for (int i = 0; i < charactersToRead; i++)
            {
                Byte b = readblock[i];
                // Each byte becomes the char with the same code, 0 to 255. This lets IndexOf find
                // the EOF byte and lets ReceivedMsgKeeper read the CRC back with a byte cast.
                ReadBuffer += (char)b;
            }
           
          
         
            // Only the first complete frame is taken per call. A second frame already in
            // ReadBuffer stays there until the next call.
            eofposition = ReadBuffer.IndexOf((char)EOF);
            if (eofposition < 0)
            {
                return MessageError.MessageNotYetComplete;
            }
            // The stored frame leaves out the end byte but still ends with its CRC byte, which
            // ReceivedMsgKeeper removes.
            MessageInBuffer[ActualInMessageBufferPtr++] =
                ReadBuffer.Substring(0, eofposition);

            if (ActualInMessageBufferPtr == MaxSizeMessageBuffer)
                ActualInMessageBufferPtr = 0;
            ReadBuffer = ReadBuffer.Remove(0, eofposition + 1);
          
            // ReceivedMsgKeeper checks the oldest unchecked slot. That is the frame just stored
            // whenever no earlier reply was still waiting.
            return ReceivedMsgKeeper();

        }

        //--------------------------------------------------------------------------
        // extracts a message from Read Buffer and starts the message handler
        //--------------------------------------------------------------------------
        private MessageError ReceivedMsgKeeper()
        {
            // The read pointer advances before any check, so a reply that fails a check still uses
            // up its slot and the sent message paired with it.
            if (ActualReadMessageBufferPtr != ActualInMessageBufferPtr)
            {
                string msgin = MessageInBuffer[ActualReadMessageBufferPtr];
                string msgout = MessageOutBuffer[ActualReadMessageBufferPtr++];
                if (ActualReadMessageBufferPtr == MaxSizeMessageBuffer)
                    ActualReadMessageBufferPtr = 0;
                while (msgin == "")
                {
                    return MessageError.MessageIsEmty;
                }
                // Leading characters outside 0x20..0x7F are dropped one at a time. A frame made
                // only of such characters counts as empty.
                while ((msgin[0] < LeastPossibleChar) || (msgin[0] > MostPossibleChar))
                {
                    msgin = msgin.Remove(0, 1);
                    if (msgin == "")
                    {
                        return MessageError.MessageIsEmty;
                    }
                }
                if (msgin == "")
                {
                    return MessageError.MessageIsEmty;
                }
                crc = 0xA1;
                byte crcPresent;

                // The last character is the CRC byte from the device, and the rest is the message
                // text that the CRC is recomputed over.
                crcPresent = (byte)msgin[msgin.Length - 1];
                msgin = msgin.Remove(msgin.Length - 1);
                if (msgin == "")
                {
                    return MessageError.MessageIsEmty;
                }

                foreach (char ch in msgin)
                    crc8((byte)ch);
                if (crc == EOF)
                    crc = crcEOF;
                // CRC and length failures are reported through StatusTextBox, so it must be
                // assigned before replies arrive.
                if (crc != crcPresent)
                {
                    StatusTextBox.Text = msgin + "CRC-Error Transfererror";
                    return MessageError.MessageCRCError;
                }
                // At least four characters must remain after the CRC is removed; the checks that
                // follow read the first three.
                if (msgin.Length < 4)
                {
                    StatusTextBox.Text = msgin + "Message too short Transfererror";
                    return MessageError.MessageTooShort;
                }
                // A reply passes when its first three characters, uppercased, equal the first
                // three of the sent message: sent "ABCx" with reply "abc1" passes. A sent text
                // starting "I2G" instead needs a reply starting exactly with "iRg".
                if (msgout.Substring(0, 3) == "I2G")
                {
                    if (msgin.Substring(0, 3) != "iRg")
                    {
                        StatusTextBox.Text = msgout + '-' + msgin + "wrong Message Transfererror";
                        return MessageError.MessageIsWrong;
                    }
                }
                else
                {
                    if (msgin.Substring(0, 3).ToUpper() != msgout.Substring(0, 3))
                    {
                        StatusTextBox.Text = msgout +
                            '-' + msgin + "wrong Message Transfererror";
                        return MessageError.MessageIsWrong;
                    }
                }

                // With the read pointer caught up to the out pointer, every sent message has had
                // its reply checked.
                if (ActualReadMessageBufferPtr == ActualOutMessageBufferPtr)
                    isNothingToDo = true;


                // The handler's MessageError becomes the result of SendMessage.
                if (ReceivedMsgHandler != null)
                {
                    return ReceivedMsgHandler(msgout, msgin);
                }
                else
                {
                    return MessageError.MessageReceivedHandlerMissing;
                }

            }
            else return MessageError.MessageNotYetComplete;
        }

        //--------------------------------------------------------------------------
        // add one byte to the CRC-8 checksum
        //--------------------------------------------------------------------------
        private void crc8(byte data)
        {
            // Processes the byte least significant bit first, in eight rounds. When the low bit of
            // data XOR crc is 1, the update (crc ^ 0x18) >> 1 | 0x80 equals (crc >> 1) ^ 0x8C, the
            // bit-reversed form of the CRC-8 polynomial x^8 + x^5 + x^4 + 1. Otherwise crc only
            // shifts right.
            byte counter = 8;
            do
            {
                if (((data ^ crc) & 0x01) == 1)
                {
                    crc ^= 0x18;
                    crc >>= 1; crc |= 0x80;
                }
                else crc >>= 1 ;
                data >>= 1;
            }
            while (--counter > 0);
        }
        /// <summary>
        /// Receives the sent text and the checked reply without its CRC byte; its return value is
        /// passed back through SendMessage.
        /// </summary>
        internal delegate MessageError ReceivedMessageHandler(string msgsent, string msgreceived);
    }
}
