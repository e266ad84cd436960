// Stand-in for the maker's common library (namespace JALBETIX_Common), which is not in the source:
// TXTManager reads a text file's lines.
using System.Collections.Generic;
using System.IO;

namespace JALBETIX_Common
{
    public class TXTManager
    {
        public List<string> ReadTxt(string path)
        {
            return new List<string>(File.ReadAllLines(path));
        }
    }
}
