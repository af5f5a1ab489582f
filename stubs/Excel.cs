// Stand-in for Excel, a host program that is not on this machine. CreateObject("Excel.Application")
// finds this class by its full name; it has only the members that Form1 calls.
namespace Excel {
    
    public class Application {
        
        private Workbooks _Workbooks = new Workbooks();
        
        public bool Visible;
        
        public Workbooks Workbooks {
            get {
                return this._Workbooks;
            }
        }
    }
    
    public class Workbooks {
        
        /// <summary>
        /// Reads the file, so a wrong path fails, and names the path opened on standard output.
        /// </summary>
        public void Open(string Filename) {
            System.IO.File.ReadAllBytes(Filename);
            System.Console.WriteLine("Excel opened " + Filename);
        }
    }
}
