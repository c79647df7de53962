// Stand-in for WMI's System.Management, which is a Windows service and not on these machines.
// It answers "SELECT * FROM <Class>" from the plain text file <Class>.txt in the folder named by
// the WMI_DATA environment variable: one instance per block, blocks separated by blank lines,
// one Name=Value line per property; other lines, such as a # comment, are ignored. No file, no
// instances; a property not listed is null. It holds no handles, so Dispose has nothing to release.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            string[] words = queryString.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            string dataFile = Path.Combine(Environment.GetEnvironmentVariable("WMI_DATA") ?? "", words[words.Length - 1] + ".txt");
            if (!File.Exists(dataFile))
            {
                return new ManagementObjectCollection(instances);
            }
            ManagementObject instance = null;
            foreach (string line in File.ReadAllLines(dataFile))
            {
                int separator = line.IndexOf('=');
                if (line.Trim().Length == 0)
                {
                    instance = null;
                    continue;
                }
                if (separator < 0)
                {
                    continue;
                }
                if (instance == null)
                {
                    instance = new ManagementObject();
                    instances.Add(instance);
                }
                instance.Properties.values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1);
            }
            return new ManagementObjectCollection(instances);
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }

        public void Dispose() { }
    }

    public class ManagementObject : IDisposable
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public void Dispose() { }
    }

    public class PropertyDataCollection
    {
        internal Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get
            {
                string value;
                return new PropertyData(values.TryGetValue(propertyName, out value) ? value : null);
            }
        }
    }

    public class PropertyData
    {
        public object Value { get; private set; }

        internal PropertyData(object value)
        {
            Value = value;
        }
    }
}
