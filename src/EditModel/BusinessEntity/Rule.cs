/*
 * Describes one rule as a <Rule> element. It is built from three nested models
 * (TargetSearchConditions, RelatedEntitySearchConditions, Messages), a RuleTemplate child element
 * and fifteen string attributes. Nested models are assigned through the base SetValue helper;
 * strings store the field and then call PropertyChange. Every flag and ordering value is a string,
 * so nothing here parses or checks them.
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
		[XmlRoot(ElementName = "Rule")]
		public class Rule : BaseEditModel
		{
				#region Properties

				/// <summary>
				/// The nested models are stored only through SetValue's ref argument, since the
				/// property body assigns nothing itself. Nothing in this class initializes these
				/// three fields, so after reading XML without the element the getter can return
				/// null.
				/// </summary>
				private TargetSearchConditions targetSearchConditions;
				[XmlElement(ElementName = "TargetSearchConditions")]
				public TargetSearchConditions TargetSearchConditions
				{
						get { return targetSearchConditions; }
						set { SetValue(ref targetSearchConditions, value); }
				}

				/// <summary>
				/// Target and related conditions differ in shape. Targets hold Condition objects
				/// with a ConditionType, while related groups hold plain strings plus a controller
				/// name.
				/// </summary>
				private RelatedEntitySearchConditions relatedEntitySearchConditions;
				[XmlElement(ElementName = "RelatedEntitySearchConditions")]
				public RelatedEntitySearchConditions RelatedEntitySearchConditions
				{
						get { return relatedEntitySearchConditions; }
						set { SetValue(ref relatedEntitySearchConditions, value); }
				}

				private Messages messages;
				[XmlElement(ElementName = "Messages")]
				public Messages Messages
				{
						get { return messages; }
						set { SetValue(ref messages, value); }
				}

				/// <summary>
				/// RuleTemplate is a child element, not an attribute, so its text is written as
				/// element content, and a null value writes no element.
				/// </summary>
				private String ruleTemplate;
				[XmlElement(ElementName = "RuleTemplate")]
				public String RuleTemplate
				{
						get { return ruleTemplate; }
						set { ruleTemplate = value; PropertyChange(); }
				}

				/// <summary>
				/// Attribute names here are capitalized (RuleName, not ruleName). XML matching is
				/// case-sensitive, so lower-case names in input leave these properties null.
				/// </summary>
				private String ruleName;
				[XmlAttribute(AttributeName = "RuleName")]
				public String RuleName
				{
						get { return ruleName; }
						set { ruleName = value; PropertyChange(); }
				}

				private String sourceEntityName;
				[XmlAttribute(AttributeName = "SourceEntityName")]
				public String SourceEntityName
				{
						get { return sourceEntityName; }
						set { sourceEntityName = value; PropertyChange(); }
				}

				private String sourceBaseEntityName;
				[XmlAttribute(AttributeName = "SourceBaseEntityName")]
				public String SourceBaseEntityName
				{
						get { return sourceBaseEntityName; }
						set { sourceBaseEntityName = value; PropertyChange(); }
				}

				private String sourcePropertyName;
				[XmlAttribute(AttributeName = "SourcePropertyName")]
				public String SourcePropertyName
				{
						get { return sourcePropertyName; }
						set { sourcePropertyName = value; PropertyChange(); }
				}

				private String targetEntityName;
				[XmlAttribute(AttributeName = "TargetEntityName")]
				public String TargetEntityName
				{
						get { return targetEntityName; }
						set { targetEntityName = value; PropertyChange(); }
				}

				private String targetBusinessControllerName;
				[XmlAttribute(AttributeName = "TargetBusinessControllerName")]
				public String TargetBusinessControllerName
				{
						get { return targetBusinessControllerName; }
						set { targetBusinessControllerName = value; PropertyChange(); }
				}

				private String ruleType;
				[XmlAttribute(AttributeName = "RuleType")]
				public String RuleType
				{
						get { return ruleType; }
						set { ruleType = value; PropertyChange(); }
				}

				private String executionTiming;
				[XmlAttribute(AttributeName = "ExecutionTiming")]
				public String ExecutionTiming
				{
						get { return executionTiming; }
						set { executionTiming = value; PropertyChange(); }
				}

				/// <summary>
				/// ExecutionOrder is text, so "10" and "9" are kept as written. An ordinal string
				/// sort would put "10" before "9".
				/// </summary>
				private String executionOrder;
				[XmlAttribute(AttributeName = "ExecutionOrder")]
				public String ExecutionOrder
				{
						get { return executionOrder; }
						set { executionOrder = value; PropertyChange(); }
				}

				/// <summary>
				/// Active and the five FireOn values are strings, not Boolean. "true", "True" and
				/// "yes" all load unchanged, and nothing here maps them to a flag.
				/// </summary>
				private String active;
				[XmlAttribute(AttributeName = "Active")]
				public String Active
				{
						get { return active; }
						set { active = value; PropertyChange(); }
				}

				private String fireOnGenerate;
				[XmlAttribute(AttributeName = "FireOnGenerate")]
				public String FireOnGenerate
				{
						get { return fireOnGenerate; }
						set { fireOnGenerate = value; PropertyChange(); }
				}

				private String fireOnCreate;
				[XmlAttribute(AttributeName = "FireOnCreate")]
				public String FireOnCreate
				{
						get { return fireOnCreate; }
						set { fireOnCreate = value; PropertyChange(); }
				}

				private String fireOnRetrieve;
				[XmlAttribute(AttributeName = "FireOnRetrieve")]
				public String FireOnRetrieve
				{
						get { return fireOnRetrieve; }
						set { fireOnRetrieve = value; PropertyChange(); }
				}

				private String fireOnUpdate;
				[XmlAttribute(AttributeName = "FireOnUpdate")]
				public String FireOnUpdate
				{
						get { return fireOnUpdate; }
						set { fireOnUpdate = value; PropertyChange(); }
				}

				private String fireOnDelete;
				[XmlAttribute(AttributeName = "FireOnDelete")]
				public String FireOnDelete
				{
						get { return fireOnDelete; }
						set { fireOnDelete = value; PropertyChange(); }
				}

				#endregion
		}

}
