/*
 * Runs Form1 as the main window on an STA thread.
 */
namespace TFW {
    
    public class Program {
        
        [System.STAThread()]
        public static void Main() {
            System.Windows.Forms.Application.Run(new Form1());
        }
    }
}
