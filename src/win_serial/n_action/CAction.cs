using n_serial;

namespace win_serial.n_action
{
    /// <summary>
    /// action is used to bind serial action and sequence such as rs232 action sequence
    /// </summary>
    public enum ActionStatus
    {
        /// <summary>
        /// NA is zero, so an unset ActionStatus reads as NA.
        /// </summary>
        NA = 0,
        Start = 1,
        End = 2,
        Error = 3,
        Pass = 4,
    }

    /// <summary>
    /// config action
    /// </summary>
    public class Caction
    {
        /// <summary>
        /// A new action starts disabled, as a Hex write with zero delay and empty data.
        /// </summary>
        public bool select = false;         // whether enable this action
        public ActionType type = ActionType.Hex;         // hex  text
        public ActionCmd action = ActionCmd.Write;       // write when_write
        public int delay = 0;
        public string s_data = "";      
    }

}
