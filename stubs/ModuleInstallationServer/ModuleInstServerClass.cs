// Stand-in for the host's installation server object (ModuleInstallationServer.ModuleInstServerClass). The
// installed modules are kept in the XML file named by QM_HOST_MODULES (default modules.xml beside this dll):
// one Module element per module, keyed by its manufacturer id and local id.
namespace ModuleInstallationServer
{
    using System;
    using System.IO;
    using System.Xml;

    public class ModuleInstServerClass
    {
        private string file;

        public ModuleCategories ModuleCategories { get; } = new ModuleCategories();

        public void Initialize()
        {
            file = Environment.GetEnvironmentVariable("QM_HOST_MODULES")
                ?? Path.Combine(Path.GetDirectoryName(typeof(ModuleInstServerClass).Assembly.Location), "modules.xml");
        }

        /// <summary>Adds the module, replacing the entry of the same manufacturer id and local id.</summary>
        public void InstallModule(string key, ModuleClass module)
        {
            XmlDocument document = Load();
            XmlElement element = document.CreateElement("Module");
            element.SetAttribute("Key", key);
            element.SetAttribute("CLSID", module.CLSID);
            element.SetAttribute("Name", module.Name);
            element.SetAttribute("LocalID", module.LocalID.ToString());
            element.SetAttribute("ManufacturerID", module.ManufacturerID.ToString());
            element.SetAttribute("Category", module.Category.Index.ToString());
            element.SetAttribute("Show", module.Show ? "true" : "false");
            element.SetAttribute("UninstallCmd", module.UninstallCmd);
            element.SetAttribute("LogoDLLPath", module.LogoDLLPath);
            element.SetAttribute("PrintHandler", module.PrintHandler);
            WriteDataTypes(element.AppendChild(document.CreateElement("CanMake")), module.CanMake);
            WriteDataTypes(element.AppendChild(document.CreateElement("CanShow")), module.CanShow);
            XmlNode old = Find(document, module.ManufacturerID, module.LocalID);
            if (old != null)
            {
                document.DocumentElement.ReplaceChild(element, old);
            }
            else
            {
                document.DocumentElement.AppendChild(element);
            }
            document.Save(file);
        }

        /// <summary>Removes the entry of the manufacturer id and local id.</summary>
        public void UninstallModule(int manufacturerId, int localId)
        {
            XmlDocument document = Load();
            XmlNode old = Find(document, manufacturerId, localId);
            if (old != null)
            {
                document.DocumentElement.RemoveChild(old);
            }
            document.Save(file);
        }

        private XmlDocument Load()
        {
            XmlDocument document = new XmlDocument();
            if (File.Exists(file))
            {
                document.Load(file);
            }
            else
            {
                document.AppendChild(document.CreateElement("Modules"));
            }
            return document;
        }

        private static XmlNode Find(XmlDocument document, int manufacturerId, int localId)
        {
            return document.DocumentElement.SelectSingleNode("Module[@ManufacturerID='" + manufacturerId + "' and @LocalID='" + localId + "']");
        }

        private static void WriteDataTypes(XmlNode parent, DataTypes dataTypes)
        {
            foreach (DataType dataType in dataTypes)
            {
                XmlElement element = parent.OwnerDocument.CreateElement("DataType");
                element.SetAttribute("Code", dataType.Code.ToString());
                element.SetAttribute("Format", dataType.Format.ToString());
                parent.AppendChild(element);
            }
        }
    }
}
