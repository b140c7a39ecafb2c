using System.Data;

namespace DataFileManager
{
    /// <summary>
    /// Typed DataSet of a language file (DFMResources*.xml): one table, Resource, whose rows carry
    /// Key and Value as attributes: &lt;Resource Key="..." Value="..." /&gt;.
    /// </summary>
    public class DSWindLDRResources : DataSet
    {
        public DSWindLDRResources()
        {
            this.DataSetName = "DSWindLDRResources";
            DataTable resource = new DataTable("Resource");
            resource.Columns.Add("Key", typeof(string)).ColumnMapping = MappingType.Attribute;
            resource.Columns.Add("Value", typeof(string)).ColumnMapping = MappingType.Attribute;
            this.Tables.Add(resource);
        }
    }
}
