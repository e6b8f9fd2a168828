/*
 * Entity for the Component table that holds named text content with a double version and a
 * content-type string, keyed by a database-generated Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Silver.Models.SilverMarketModels
{
    [Table("Component")]
    public class MarketComponent
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
        public double Version { get; set; }
        public string ContentType { get; set; }
    }
}
