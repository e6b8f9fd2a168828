using System.ComponentModel.DataAnnotations;

namespace Silver.Models.EditModel
{
    /// <summary>
    /// DomainEditModel
    /// </summary>
    public class DomainEditModel
    {


        /// <summary>
        /// Identifier
        /// </summary>
        public string Identifier
        { get; set; }
        /// <summary>
        /// ConnectionStringEncrypted
        /// </summary>
        public string ConnectionStringEncrypted
        { get; set; }
        /// <summary>
        /// ConnectionString
        /// </summary>
        public string ConnectionString
        { get; set; }
        /// <summary>
        /// MSSQLSERVER
        /// </summary>
        public string MSSQLSERVER
        { get; set; }
        /// <summary>
        /// Registered
        /// </summary>
        public string Registered
        { get; set; }
    }
}
