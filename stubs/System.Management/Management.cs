// Stand-in for Windows' WMI (System.Management), whose Mono build throws NotImplementedException.
// It holds only what FPK_Utils.GetCpuID calls, and answers the class Win32_Processor with one
// processor whose ProcessorId is derived from the processor description the kernel publishes in
// /proc/cpuinfo, so a licence file stays bound to the machine that wrote it.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            if (className == "Win32_Processor")
            {
                instances.Add(new ManagementObject("ProcessorId", ProcessorId()));
            }
            return new ManagementObjectCollection(instances);
        }

        // The first processor's block of /proc/cpuinfo, less its number and its clock speed
        // (which change), hashed into 16 hexadecimal digits as Windows gives them.
        private static string ProcessorId()
        {
            StringBuilder description = new StringBuilder();
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                if (line.Trim().Length == 0)
                {
                    if (description.Length > 0) break;
                    continue;
                }
                string key = line.Split(':')[0].Trim().ToLowerInvariant();
                if (key == "processor" || key.Contains("mhz") || key == "bogomips") continue;
                description.AppendLine(line.Trim());
            }
            byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(description.ToString()));
            return BitConverter.ToString(hash, 0, 8).Replace("-", "");
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection properties = new PropertyDataCollection();

        internal ManagementObject(string name, object value)
        {
            properties.Add(name, value);
        }

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>();

        internal void Add(string name, object value)
        {
            properties[name] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class PropertyData
    {
        private readonly object value;

        internal PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }
}
