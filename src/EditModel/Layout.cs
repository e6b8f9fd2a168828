/*
 * Describes view layouts for XML: ViewLayouts holds CardLayouts and GridLayouts. Each CardLayout
 * places content in start, main and end columns, and each column is built from rows of styled
 * fields with dimensions and spacing. All members are plain auto-properties with no change
 * tracking. Unattributed members serialize as child elements named after the property.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Silver.Models.EditModel;

/// <summary>
/// Only name and businessEntity are XML attributes; all the other members serialize as child
/// elements under their property names.
/// </summary>
[XmlRoot(ElementName="CardLayout")]
public class CardLayout {

    [XmlAttribute(AttributeName="name")]
    public string Name { get; set; }

    [XmlAttribute(AttributeName="businessEntity")]
    public string BusinessEntity { get; set; }


    /// <summary>
    /// CardSpacing is a class, so it is written as a child element.
    /// </summary>
    [XmlElement(ElementName="CardSpacing")]
    public CardSpacing CardSpacing { get; set; }

    public Dimentions Dimentions {get;set;}

    public CardColumn StartColumn {get;set;}

    public CardColumn MainColumn {get;set;}

    public CardColumn EndColumn {get;set;}

}

public class CardColumn {

    public Dimentions Dimentions {get;set;}

    public string VerticalAlignment {get;set;}

    /// <summary>
    /// With no XmlElement attribute, the list is written as a Rows wrapper holding one ColumnRows
    /// element per item.
    /// </summary>
    public List<ColumnRows> Rows {get;set;}
    
}  

public class ColumnRows {

    public bool Wrappable {get;set;}

    public string Justify {get;set;}

    /// <summary>
    /// Likewise written as a Field wrapper containing one RowField element per entry.
    /// </summary>
    public List<RowField> Field {get;set;}  

}

public class RowField {

    public string TypeOfRow {get;set;}

    public string Source {get;set;}

    public string Color {get;set;}

   
    public string BackgroundColor {get;set;}

    public string Class {get;set;}

    public string Style {get;set;}

    public string FontSize {get;set;}

    public bool Bold {get;set;}

    public bool Italic {get;set;}

    public string FontFamily {get;set;}

    /// <summary>
    /// Reuses CardSpacing, so a field's spacing has the same AllCornersMatch, Top, Start, End and
    /// Bottom members as the card's.
    /// </summary>
    public CardSpacing Spacing {get;set;}

    public string Link {get;set;}

}

public class Dimentions {

    public string Width {get;set;}

    public string MaxWidth {get;set;}

    public string MinWidth {get;set;}


    public string Height {get;set;}

    public string MaxHeight {get;set;}

    public string MinHeight {get;set;}

}    

public class CardSpacing {

    public bool AllCornersMatch {get;set;}
     public string Top {get;set;}

    public string Start {get;set;}

    public string End {get;set;}

    public string Bottom {get;set;}

}


[XmlRoot(ElementName = "CardLayouts")]
public class CardLayouts {

    /// <summary>
    /// XmlElement on the list writes each layout as a repeated CardLayout element directly under
    /// CardLayouts, with no extra wrapper.
    /// </summary>
    [XmlElement(ElementName = "CardLayout")]
    public List<CardLayout> CardLayout { get; set; }

}


[XmlRoot(ElementName="GridLayout")]
public class GridLayout {

    [XmlAttribute(AttributeName="name")]
    public string Name { get; set; }

}


[XmlRoot(ElementName="GridLayouts")]
public class GridLayouts { 
     
    /// <summary>
    /// Holds one GridLayout object, unlike CardLayouts, which holds a list.
    /// </summary>
    [XmlElement(ElementName = "GridLayout")]
    public GridLayout GridLayout { get; set; }

}

[XmlRoot(ElementName="ViewLayouts")]
public class ViewLayouts {

    [XmlElement(ElementName="CardLayouts")]
    public CardLayouts CardLayouts { get; set; }

    [XmlElement(ElementName="GridLayouts")]
    public GridLayouts GridLayouts { get; set; }
}
