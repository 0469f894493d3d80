/*
 * Defines enums for serial data format, action kind, access direction and port status, each
 * starting at zero.
 */
using System.IO.Ports;

namespace n_serial
{
    public enum SerialDataType
    {
        Text = 0,
        Hex = 1,
    }
    public enum ActionType
    {
        /// <summary>
        /// Hex is 0 here but 1 in SerialDataType, so casting between the two swaps formats.
        /// </summary>
        Hex = 0,
        Text = 1,
    }
    public enum ActionCmd
    {
        Write = 0,
        WhenWrite = 1,
    }

    // serial read and write state
    public enum SerialAccessType
    {
        Read = 0,
        Write = 1,
    }

    public enum SerialStatus
    {
        None = 0,   
        ReadStart,
        WriteStart,
        ReadEnd,
        WriteEnd,
        InWrite,
        WriteDone,
        InOpen,
        InClose,
        InWork,
        Stop,
    }

}
