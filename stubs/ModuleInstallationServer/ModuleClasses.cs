// Stand-in for the host's installation server types (Interop.ModuleInstallationServer): the module to install,
// its data types and the module categories, as plain (non-COM) types with the names RegisterModule uses.
namespace ModuleInstallationServer
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>A module as the installation server registers it.</summary>
    public class ModuleClass
    {
        public string CLSID { get; set; }
        public string Name { get; set; }
        public int LocalID { get; set; }
        public int ManufacturerID { get; set; }
        public ModuleCategory Category { get; set; }
        public bool Show { get; set; }
        public DataTypes CanMake { get; set; }
        public DataTypes CanShow { get; set; }
        public string UninstallCmd { get; set; }
        public string LogoDLLPath { get; set; }
        public string PrintHandler { get; set; }
    }

    /// <summary>The host's module categories; a category is known here by its index.</summary>
    public class ModuleCategories
    {
        public ModuleCategory this[int index]
        {
            get { return new ModuleCategory { Index = index }; }
        }
    }

    public class ModuleCategory
    {
        internal int Index;
    }

    public interface DataType
    {
        short Code { get; set; }
        short Format { get; set; }
    }

    public class DataTypeClass : DataType
    {
        public short Code { get; set; }
        public short Format { get; set; }
    }

    public interface DataTypes : IEnumerable
    {
        void Add(DataType dataType);
    }

    public class DataTypesClass : DataTypes
    {
        private readonly List<DataType> items = new List<DataType>();

        public void Add(DataType dataType)
        {
            items.Add(dataType);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
