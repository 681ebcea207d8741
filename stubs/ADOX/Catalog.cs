// Stand-in for the ADOX catalog of the Access database engine (the engine is not on this machine):
// Create only makes the empty database file named by the connection string's Data Source.
// The OLE DB calls that then fill the database cannot run here.
using System;
using System.Data.Common;
using System.IO;

namespace ADOX
{
    public class Catalog
    {
        public void Create(string ConnectString)
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = ConnectString };
            if (!cs.TryGetValue("Data Source", out var file)) throw new ArgumentException("No Data Source in the connection string");
            new FileStream((string)file, FileMode.CreateNew).Dispose();
        }
    }
}
