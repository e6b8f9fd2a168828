/*
 * Describes one external report as an <ExternalReport> element with four string attributes. Each
 * setter stores its field and then calls the base PropertyChange.
 */
using System;
using Silver.Models.Actions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
		[XmlRoot(ElementName = "ExternalReport")]
		public class ExternalReport : BaseEditModel
		{
				#region Properties

				private String name;
				[XmlAttribute(AttributeName = "name")]
				public String Name
				{
						get { return name; }
						set { name = value; PropertyChange(); }
				}

				private String uiName;
				[XmlAttribute(AttributeName = "uiName")]
				public String UiName
				{
						get { return uiName; }
						set { uiName = value; PropertyChange(); }
				}

				/// <summary>
				/// ShowAsBanner and BannerHeight are kept as text, not as bool and number. Values
				/// such as "yes" or "200px" load without error, and nothing here parses them.
				/// </summary>
				private String showAsBanner;
				[XmlAttribute(AttributeName = "showAsBanner")]
				public String ShowAsBanner
				{
						get { return showAsBanner; }
						set { showAsBanner = value; PropertyChange(); }
				}

				private String bannerHeight;
				[XmlAttribute(AttributeName = "bannerHeight")]
				public String BannerHeight
				{
						get { return bannerHeight; }
						set { bannerHeight = value; PropertyChange(); }
				}

				#endregion
		}

}
