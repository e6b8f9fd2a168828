/*
 * Market catalog entities, mapped to tables with data annotation attributes. A package refers to a
 * thumbnail and screenshots, a category, tags, components and dependencies. Tags are linked to
 * packages through MarketPackageTag rows, one per package-tag pair. PackageDependency joins two
 * packages and records a version.
 */
using Silver.Models.SilverMarketModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Silver.Models.SilverMarketModels
{
    [Table("Package")]
    public class MarketPackage
    {

        /// <summary>
        /// The key is marked to be generated by the database on insert rather than set by the
        /// caller.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string? Name { get; set; }

        public string? Description { get; set; }

        public MarketImage? Thumbnail { get; set; }

        /// <summary>
        /// This Guid is not nullable and holds Guid.Empty until set, separately from the Thumbnail
        /// reference.
        /// </summary>
        public Guid ThumbnailId { get; set; }

        public List<MarketImage>? Screenshots { get; set; } = new List<MarketImage>();

        /// <summary>
        /// Versions are stored as numbers, for example 1.2, so comparing them uses numeric order.
        /// </summary>
        public double Version { get; set; }

        public double CompatibilityVersion { get; set; }

        public string? Author { get; set; }

        public string? AuthorName { get; set; }

        public bool Public { get; set; }

        public string? Level { get; set; }

        /// <summary>
        /// Stores only the Guid of another package, with no navigation property.
        /// </summary>
        public Guid RootPackage { get; set; }

        public MarketCategory? Category { get; set; }

        public Guid CategoryId { get; set; }

        public ICollection<MarketPackageTag>? MarketPackageTags { get; set; } = new List<MarketPackageTag>();

        public ICollection<MarketComponent> Components { get; set; } = new List<MarketComponent>();

        public ICollection<PackageDependency> DependencyPackages { get; set; } = new List<PackageDependency>();
    }


    [Table("Tags")]
    public class MarketTag
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public string? Name { get; set; }

        public ICollection<MarketPackageTag>? MarketPackageTags { get; set; }
    }


    /// <summary>
    /// Each row pairs a Guid package id with an int tag id, and both references are optional
    /// navigations.
    /// </summary>
    [Table("MarketPackageTags")]
    public class MarketPackageTag
    {
        public Guid MarketPackageId { get; set; }

        public int MarketTagId { get; set; }

        public MarketPackage? MarketPackage { get; set; }

        public MarketTag? MarketTag { get; set; }
    }

    /// <summary>
    /// Both navigations point to MarketPackage: PackageId is the package that depends, and
    /// DependencyPackageId is the package it depends on.
    /// </summary>
    public class PackageDependency
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid PackageId { get; set; }
        public MarketPackage? Package { get; set; }

        public Guid DependencyPackageId { get; set; }
        public MarketPackage? DependencyPackage { get; set; }

        public double Version { get; set; }
    }
}
