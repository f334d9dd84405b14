// Stand-in for the Jet catalog of ADOX (a COM library), which is not on this machine.
// Create cannot make an MS Access file here and says so by throwing.
using System;

namespace ADOX
{
    public class CatalogClass
    {
        public object Create(string p_strConnectionString)
        {
            throw new NotSupportedException("The Jet catalog (ADOX) is not available on this machine.");
        }
    }
}
