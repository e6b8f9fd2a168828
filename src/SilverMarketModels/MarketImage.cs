/*
 * Entity for the Image table that keeps an image's raw bytes with its file name, keyed by a
 * database-generated Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Silver.Models.SilverMarketModels
{
    [Table("Image")]
    public class MarketImage
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }
        public string FileName { get; set; }
        public byte[] Data { get; set; }
    }
}
