/*
 * Plain mutable record with an int id defaulting to 0 and six string fields defaulting to empty.
 */
namespace mantra.mfs100.reg.aadhaar.test
{
    public class clsRDs
    {
        public int id = 0;
        public string status = "";
        public string name = "";
        public string path = "";
        public string deviceInfo = "";
        public string capture = "";
        public string xml = "";
    }
}
