/*
 * Shows a modal message box, then blocks the calling thread for sleep milliseconds.
 */
using System.Threading;
using System.Windows.Forms;
namespace win_serial
{
    class copyright
    {
        public static void show_message(string text, string caption = "Copyright", int sleep = 9999)
        {
            MessageBox.Show(text, caption);
            Thread.Sleep(sleep);
        }
    }
}
