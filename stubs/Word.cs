// Stand-in for Word, a host program that is not on this machine. CreateObject("Word.Application")
// finds this class by its full name; it has only the members that Form1 calls.
namespace Word {
    
    public class Application {
        
        private Documents _Documents = new Documents();
        
        public bool Visible;
        
        public Documents Documents {
            get {
                return this._Documents;
            }
        }
    }
    
    public class Documents {
        
        /// <summary>
        /// Reads the file, so a wrong path fails, and names the path opened on standard output.
        /// </summary>
        public void Open(string FileName) {
            System.IO.File.ReadAllBytes(FileName);
            System.Console.WriteLine("Word opened " + FileName);
        }
    }
}
