// Stand-in for the RIS database behind the host's web service: the site's data lives in one XML file,
// RisData.xml shipped beside the assemblies, or the file that the environment variable RIS_DATA_FILE names.
// It is read anew on each call, so edits made by an update or by hand are seen at once.
using System;
using System.Xml.Linq;

namespace Velneto.RISr2.Datastore
{
    internal static class RisDataFile
    {
        public static string Path
        {
            get
            {
                return Environment.GetEnvironmentVariable("RIS_DATA_FILE")
                    ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RisData.xml");
            }
        }

        public static XElement Load()
        {
            return XElement.Load(Path);
        }

        public static string Setting(string name)
        {
            return (string)Load().Element("Settings").Attribute(name);
        }
    }
}
