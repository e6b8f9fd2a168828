/*
 * Entity mapped to the Categories table that pairs a display name with a Guid key the database
 * generates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Silver.Models.SilverMarketModels
{
    [Table("Categories")]
    public class MarketCategory
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
