/*
 * Text colors for the execution window's messages, one per severity. ExecutionForm's Color
 * references resolve to this class.
 */
namespace SolsaNor.TelCIO.Config
{
    public static class Color
    {
        public static System.Drawing.Color Info = System.Drawing.Color.Black;
        public static System.Drawing.Color Warning = System.Drawing.Color.DarkOrange;
        public static System.Drawing.Color Error = System.Drawing.Color.DarkRed;
        public static System.Drawing.Color Ok = System.Drawing.Color.DarkGreen;
    }
}
