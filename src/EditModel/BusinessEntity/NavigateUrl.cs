/*
 * Holds the XML form of a navigation link: a basePath, an icon, a target and a list of name and
 * value Parameter elements. It converts between that stored list and an editable view.
 * ParseParameterValues splits the stored list into the Controller and ID parameters and
 * ParameterList, dropping everything up to the first dot in each value. SetParameteValues rebuilds
 * the stored list from those three, prefixing each value with "BusinessEntity:" and the
 * parameter's BaseEntityName. DisplayUrl reparses on every read and joins the pieces into a path
 * and query string. Edits made through ControllerParameter, ControllerIdParameter or ParameterList
 * reach the serialized list only after SetParameteValues runs.
 */
using Silver.Models.EditModel.BusinessEntity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
namespace Silver.Models.EditModel.BusinessEntity
{
    [XmlRoot(ElementName = "NavigateUrl")]
    public class NavigateUrl : BaseEditModel
    {
        public NavigateUrl() { }

        #region Private Member Vars
        /// <summary>
        /// Backing list for the serialized Parameter elements. It starts empty, so parsing an
        /// object with no Parameter elements yields an empty ParameterList.
        /// </summary>
        private List<Parameter> parameter = new();

        /// <summary>
        /// These defaults stay in place when the XML omits basePath or target, because
        /// XmlSerializer only calls the setter for attributes it finds.
        /// </summary>
        private string basePath = "/home";
        private string icon;
        private string target = "_self";
        /// <summary>
        /// Cached Controller and ID entries filled by ParseParameterValues. The getters below
        /// create empty named placeholders when these are null.
        /// </summary>
        private Parameter controllerParameter;
        private Parameter controllerIdParameter;

        [XmlIgnore]
        public string DisplayUrl
        {
            get
            {
                //// /home/workorders?businessEntity=workorder.12345
                bool controller = false;

                // Reparsing on every read rebuilds ParameterList from the stored list, so unsaved
                // edits in ParameterList are discarded before the URL is built.
                ParseParameterValues(); // ParameterList will be set...

                string displayUrl = basePath;

                // Uses the property getters, not the fields, so a missing Controller or ID
                // parameter yields a default object instead of null.
                if (ControllerParameter.Value?.Length > 0)
                {
                    // Records that the query string has already begun with ?Id=, so every later
                    // parameter is appended with &.
                    controller = true;
                    displayUrl += @"/" + controllerParameter.Value;
                    // With basePath "/home", Controller "workorders" and ID "12345" this yields
                    // "/home/workorders?Id=12345". When no ID has been set, the default ID
                    // placeholder has a null Value and the URL ends in "?Id=".
                    displayUrl += "?Id=" + ControllerIdParameter.Value;
                }

                if (ParameterList.Count > 0)
                {
                    foreach (Parameter parameter in ParameterList)
                    {
                        // Only the first ParameterList entry opens the query with ?, and only when
                        // no controller part was written. For example, with no controller and
                        // entries tab=info and page=2 the result is "/home?tab=info&page=2". Names
                        // and values are appended without URL encoding.
                        if (parameter == ParameterList.First() && !controller)
                        {
                            displayUrl += "?" + parameter.Name + "=" + parameter.Value;
                        }
                        else
                        {
                            displayUrl += "&" + parameter.Name + "=" + parameter.Value;
                        }
                    }
                }

                return displayUrl;
            }
        }
        #endregion
        #region Properties
        //  <Parameter name="businessEntity" value="businessEntity.workorder.ID" />
        [XmlElement(ElementName = "Parameter")]
        public List<Parameter> Parameter
        {
            get
            {
                return parameter;
            }
            set
            {
                parameter = value;
            }
        }
        /// <summary>
        /// this function sets values for the Parameter List
        /// </summary>
        public void SetParameteValues()
        {
            // Builds a fresh list instead of clearing the old one, so a list handed out earlier
            // through the Parameter getter keeps its previous contents.
            parameter = new();
           
            // The Controller entry is copied as-is, and an ID entry is always paired with it. The
            // ID is read through the getter, so a missing ID still gets the name ID. Without a
            // non-empty controller value, neither entry is written.
            if (controllerParameter != null && controllerParameter.Value != string.Empty && controllerParameter.Value != null)
            {
                parameter.Add(controllerParameter);
                parameter.Add(new Parameter() { Name = ControllerIdParameter.Name, Value = "BusinessEntity:" + ControllerIdParameter.BaseEntityName + "." + ControllerIdParameter.Value });
            }

            // Each ParameterList entry is rewritten as "BusinessEntity:" + BaseEntityName + "." +
            // Value. For example, BaseEntityName "workorder" and Value "12345" give
            // "BusinessEntity:workorder.12345", which ParseParameterValues turns back into
            // "12345". The loop variable shadows the field, which is why the list is reached
            // through this.parameter.
            foreach (Parameter parameter in ParameterList)
            {
                this.parameter.Add(new Parameter() { Name = parameter.Name, Value = "BusinessEntity:" + parameter.BaseEntityName + "." + parameter.Value });
            }

            // Both calls come after the list is fully rebuilt, so they see the final entries.
            ForwardItemChanges(this.parameter);
            PropertyChange();
        }
        /// <summary>
        /// this function converts Parameter values to ParameterList values
        /// </summary>
        public void ParseParameterValues()
        {
            // Replaced by a new collection on each call rather than cleared, so anything holding
            // the previous instance keeps the old entries.
            ParameterList = new();
           
            foreach (var param in parameter)
            {
                string paramValue = "";
                // Each stored value must be non-null, since Contains is called on it. Everything
                // up to and including the first dot is dropped: "BusinessEntity:workorder.12345"
                // becomes "12345", and "businessEntity.workorder.ID" becomes "workorder.ID". A
                // value without a dot is kept whole.
                if (param.Value.Contains('.'))
                {
                    paramValue = param.Value.Substring(param.Value.IndexOf('.') + 1);
                }
                else
                {
                    paramValue = param.Value;
                }

                // Names are matched case-sensitively against "Controller" and "ID". Those two
                // fields are overwritten only when such an entry exists, so values from an earlier
                // parse remain if the stored list lacks them, and a repeated name keeps its last
                // value.
                if (param.Name == "Controller")
                {
                    controllerParameter = new() { Name = param.Name, Value = paramValue };
                }
                else if (param.Name == "ID")
                {
                    controllerIdParameter = new() { Name = param.Name, Value = paramValue };
                }
                else
                {
                    ParameterList.Add(new() { Name = param.Name, Value = paramValue });
                }
            }
        }

        [XmlIgnore]
        public Parameter ControllerParameter
        {
            // Lazily creates an empty placeholder named Controller so callers never get null. The
            // placeholder is not added to the stored list.
            get
            {
                if (controllerParameter == null)
                    controllerParameter = new() { Name = "Controller" };
                return controllerParameter;
            }
            set
            {
                controllerParameter = value;
            }
        }

        [XmlIgnore]
        public Parameter ControllerIdParameter
        {
            // Same lazy placeholder pattern, named ID. SetParameteValues and DisplayUrl read it
            // through this getter.
            get
            {
                if (controllerIdParameter == null)
                    controllerIdParameter = new() { Name = "ID" };
                return controllerIdParameter;
            }

            set => controllerIdParameter = value;
        }


        /// <summary>
        /// Unlike Parameter and the two controller setters, the attribute setters call
        /// PropertyChange on every assignment, including during deserialization.
        /// </summary>
        [XmlAttribute(AttributeName = "basePath")]
        public string BasePath
        {
            get
            {
                return basePath;
            }
            set
            {
                basePath = value;
                PropertyChange();
            }
        }
        [XmlAttribute(AttributeName = "Icon")]
        public string Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
                PropertyChange();
            }
        }

        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
                PropertyChange();
            }
        }
        /// <summary>
        /// Editable view of the parameters other than Controller and ID. It is not serialized and
        /// is written back only through SetParameteValues.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<Parameter> ParameterList { get; set; } = new();
        #endregion
    }
}
