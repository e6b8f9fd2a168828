/*
 * Describes an entity's security settings. These are nested PreChecks, Filters and Exceptions
 * lists, four MethodCallerAction elements for create, retrieve, update and delete, and attributes
 * for permissions, user kinds, delete confirmation and logging. Nested models are set through
 * SetValue; simple values store the field and then call PropertyChange. IsDefault compares eight
 * attribute values against a shared instance built from the field initializers.
 */
using System;
using Silver.Models.Actions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Silver.Models.EditModel.BusinessEntity
{
		[XmlRoot(ElementName = "Security")]
		public class Security : BaseEditModel
		{
				#region Properties

				private PreChecks preChecks;
				[XmlElement(ElementName = "PreChecks")]
				public PreChecks PreChecks
				{
						get { return preChecks; }
						set { SetValue(ref preChecks, value); }
				}

				private Filters filters;
				[XmlElement(ElementName = "Filters")]
				public Filters Filters
				{
						get { return filters; }
						set { SetValue(ref filters, value); }
				}

				private Exceptions exceptions;
				[XmlElement(ElementName = "Exceptions")]
				public Exceptions Exceptions
				{
						get { return exceptions; }
						set { SetValue(ref exceptions, value); }
				}

				/// <summary>
				/// Models.Actions resolves through the enclosing Silver namespace to
				/// Silver.Models.Actions; all four method elements share this type.
				/// </summary>
				private Models.Actions.MethodCallerAction createMethod;
				[XmlElement(ElementName = "CreateMethod")]
				public Models.Actions.MethodCallerAction CreateMethod
				{
						get { return createMethod; }
						set { SetValue(ref createMethod, value); }
				}

				private Models.Actions.MethodCallerAction retrieveMethod;
				[XmlElement(ElementName = "RetrieveMethod")]
				public Models.Actions.MethodCallerAction RetrieveMethod
				{
						get { return retrieveMethod; }
						set { SetValue(ref retrieveMethod, value); }
				}

				private Models.Actions.MethodCallerAction updateMethod;
				[XmlElement(ElementName = "UpdateMethod")]
				public Models.Actions.MethodCallerAction UpdateMethod
				{
						get { return updateMethod; }
						set { SetValue(ref updateMethod, value); }
				}

				private Models.Actions.MethodCallerAction deleteMethod;
				[XmlElement(ElementName = "DeleteMethod")]
				public Models.Actions.MethodCallerAction DeleteMethod
				{
						get { return deleteMethod; }
						set { SetValue(ref deleteMethod, value); }
				}

			    /// <summary>
			    /// Permission defaults are Allow for create, retrieve and update and Block for
			    /// delete. As non-null strings they are written even when unchanged, and IsDefault
			    /// compares against exactly these values.
			    /// </summary>
			    private String create = "Allow";
				[XmlAttribute(AttributeName = "create")]
				public String Create
				{
						get { return create; }
						set { create = value; PropertyChange(); }
				}

				private String retrieve = "Allow";
				[XmlAttribute(AttributeName = "retrieve")]
				public String Retrieve
				{
						get { return retrieve; }
						set { retrieve = value; PropertyChange(); }
				}

				private String update = "Allow";
				[XmlAttribute(AttributeName = "update")]
				public String Update
				{
						get { return update; }
						set { update = value; PropertyChange(); }
				}

				private String delete = "Block";
				[XmlAttribute(AttributeName = "delete")]
				public String Delete
				{
						get { return delete; }
						set { delete = value; PropertyChange(); }
				}

				/// <summary>
				/// DefaultValue(false) together with RestrictToCopyActionSpecified means the
				/// attribute is written only when true; false is left out of the XML.
				/// </summary>
				private bool restrictToCopyAction;
				[XmlAttribute(AttributeName = "restrictToCopyAction")]
				[DefaultValue(false)]
				public bool RestrictToCopyAction
				{
						get { return restrictToCopyAction; }
						set { restrictToCopyAction = value; PropertyChange(); }
				}

				/// <summary>
				/// XmlSerializer reads a matching XxxSpecified member to decide whether to emit the
				/// attribute. This one simply mirrors the flag, has no setter, and JsonIgnore keeps
				/// it out of JSON.
				/// </summary>
				[JsonIgnore]
				public bool RestrictToCopyActionSpecified
				{
						get { return restrictToCopyAction; }
				}

				/// <summary>
				/// AllowInternalUser defaults to true and AllowExternalUser to false. Neither has a
				/// DefaultValue or Specified member, so both are always written.
				/// </summary>
				private Boolean allowInternalUser = true;
                [XmlAttribute(AttributeName = "allowInternalUser")]
				public Boolean AllowInternalUser
				{
						get { return allowInternalUser; }
						set { allowInternalUser = value; PropertyChange(); }
				}

				private bool allowExternalUser = false;
                [XmlAttribute(AttributeName = "allowExternalUser")]                
				public bool AllowExternalUser
                {
                        get { return allowExternalUser; }
                        set { allowExternalUser = value; PropertyChange(); }
                }

				private String deleteConfirmation;
				[XmlAttribute(AttributeName = "deleteConfirmation")]
				public String DeleteConfirmation
				{
						get { return deleteConfirmation; }
						set { deleteConfirmation = value; PropertyChange(); }
				}

				/// <summary>
				/// useLog follows the same pattern as restrictToCopyAction and appears in the XML
				/// only when true.
				/// </summary>
				private bool useLog = false;
				[XmlAttribute(AttributeName = "useLog")]
				[DefaultValue(false)]
				public bool UseLog
				{
						get { return useLog; }
						set { useLog = value; PropertyChange(); }
				}

				[JsonIgnore]
				public bool UseLogSpecified
				{
						get { return useLog; }
				}

				/// <summary>
				/// Public, mutable and shared by all instances, this is the baseline IsDefault
				/// compares against. It is created only while null, so any edit to its properties
				/// changes the result for every caller.
				/// </summary>
				public static Security _defaultSecurity;
				/// <summary>
				/// Runs eight comparisons in order. The first mismatch lands in an empty branch and
				/// falls through to return false; only when all match does the final else return
				/// true. Example: with Delete set to "Allow", the first three checks pass, Delete
				/// differs, and the result is false. The nested lists, method elements and
				/// RestrictToCopyAction are not compared.
				/// </summary>
				public bool IsDefault()
				{
						// A fresh instance carries the field initializers as the baseline: Allow,
						// Allow, Allow, Block, true, false, null, false.
						if (_defaultSecurity == null) _defaultSecurity = new Security();

						// String != is ordinal and case-sensitive, so "allow" counts as different
						// from "Allow". A null DeleteConfirmation matches only a null baseline.
						if (Create != _defaultSecurity.Create) {
						} else if (Retrieve != _defaultSecurity.Retrieve) {
						} else if (Update != _defaultSecurity.Update) {
						} else if (Delete != _defaultSecurity.Delete) {
						} else if (AllowInternalUser != _defaultSecurity.AllowInternalUser) {
						} else if (AllowExternalUser != _defaultSecurity.AllowExternalUser) {
						} else if (DeleteConfirmation != _defaultSecurity.DeleteConfirmation) {
						} else if (UseLog != _defaultSecurity.UseLog) {
						}
						else return true;
						// Every mismatch branch ends up here.
						return false;
				}
				#endregion
		}

}
