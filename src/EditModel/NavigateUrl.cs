/*
 * Keeps a navigation target as a flat XML list of Parameter elements that editors work with as
 * three parts: a controller entry, an ID entry and the other query parameters.
 * ParseParameterValues splits the list into those parts, and SetParameteValues joins them back.
 * Edits to ParameterList must be saved with SetParameteValues before DisplayUrl is read, because
 * each read parses again and rebuilds ParameterList.
 */
using Silver.Core;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Silver.Models.EditModel
{
    [XmlRoot(ElementName = "NavigateUrl")]
    public class NavigateUrl : BaseEditModel
    {
        private ObservableCollection<NavigationParameter> parameter = new ObservableCollection<NavigationParameter>();

        public NavigateUrl()
        {
            Parameter = new ObservableCollection<NavigationParameter>();
        }

        private string basePath = "/home";
        private string target = "_self";
        private SilverActionResult toast = new SilverActionResult();

        [XmlElement(ElementName = "Toast")]
        public SilverActionResult Toast { get => toast; set { toast = value; PropertyChange(); } }

        [XmlIgnore]
        public string DisplayUrl
        {
            get
            {
                // Records whether the controller segment already opened the query with '?', so
                // every later parameter must start with '&'.
                bool hasController = false;
                ParseParameterValues();
                string navigateUrl = basePath;
                // Example: BasePath "/home", controller "Orders", ID "42" and one parameter
                // sort=asc give "/home/Orders?Id=42&sort=asc". With an empty controller the path
                // segment and the Id pair are dropped, giving "/home?sort=asc".
                if (ControllerParameter.Value?.Length > 0)
                {
                    hasController = true;
                    navigateUrl = $"{navigateUrl}/{controllerParameter?.Value}";
                    navigateUrl = $"{navigateUrl}?Id={controllerIdParameter?.Value}";
                }
                if (ParameterList.Count > 0)
                {
                    foreach (NavigationParameter parameter in ParameterList)
                    {

                        // Only the first parameter opens the query, and only when no controller
                        // already did.
                        if (parameter == ParameterList.First() && !hasController)
                        {
                            navigateUrl = $"{navigateUrl}?{parameter.Name}={parameter.Value}";
                        }
                        else
                        {
                            navigateUrl = $"{navigateUrl}&{parameter.Name}={parameter.Value}";
                        }
                    }
                }
                return navigateUrl;
            }
        }
        [XmlElement(ElementName = "Parameter")]
        public ObservableCollection<NavigationParameter> Parameter
        {
            get { return parameter; }
            set
            {
                // Items already in the assigned collection and items added later propagate their
                // changes.
                ForwardItemChanges(value);
                value.CollectionChanged += (x, y) =>
                {
                    if (y.NewItems != null && y.NewItems.Count > 0)
                    {

                        ForwardItemChanges(y.NewItems);
                    }

                };
                parameter = value;
            }
        }

        /// <summary>
        /// Rebuilds the stored list from the edited parts. The controller and ID entries go in only
        /// when the controller value is non-empty. Every other entry's value takes the form
        /// BusinessEntity:{BaseEntityName}.{Value}, so "Order" and "42" become
        /// "BusinessEntity:Order.42", which ParseParameterValues reads back as "42".
        /// </summary>
        public void SetParameteValues()
        {
            // Assigns the field directly, so the Parameter setter's CollectionChanged hook is not
            // attached to this collection. ForwardItemChanges below covers only the items added
            // here.
            parameter = new ObservableCollection<NavigationParameter>();
            if (controllerParameter != null && controllerParameter.Value != "" && controllerParameter.Value != null)
            {
                // The controller entry is added as the same object, with its value unprefixed.
                parameter.Add(controllerParameter);
                parameter.Add(new NavigationParameter { Name = ControllerIdParameter.Name, Value = $"BusinessEntity:{  ControllerIdParameter.BaseEntityName}.{ ControllerIdParameter.Value}" });
            }
            foreach (NavigationParameter item in ParameterList)
            {
                parameter.Add(new NavigationParameter { Name = item.Name, Value = $"BusinessEntity:{ item.BaseEntityName}.{item.Value}" });
            }
            ForwardItemChanges(parameter);
            PropertyChange();

        }

        /// <summary>
        /// Cuts each value after its first dot only: "BusinessEntity:Order.42" becomes "42",
        /// "a.b.c" becomes "b.c", and a value without a dot is kept whole. Entries named exactly
        /// "Controller" or "ID" replace those fields, and the rest become new items without
        /// BaseEntityName. If no such entry exists, the field keeps its earlier value.
        /// </summary>
        public void ParseParameterValues()
        {
            ParameterList = new ObservableCollection<NavigationParameter>();
            foreach (NavigationParameter item in parameter)
            {
                string value = "";
                if (item.Value.Contains('.'))
                {
                    value = item.Value.Substring(item.Value.IndexOf('.') + 1);
                }
                else
                {
                    value = item.Value;
                }
                if (item.Name == "Controller")
                {
                    controllerParameter = new NavigationParameter { Name = item.Name, Value = value };
                }
                else if (item.Name == "ID")
                {
                    controllerIdParameter = new NavigationParameter { Name = item.Name, Value = value };
                }
                else
                {
                    ParameterList.Add(new NavigationParameter { Name = item.Name, Value = value });
                }
            }
        }

        [XmlIgnore]
        public NavigationParameter ControllerParameter
        {
            get
            {
                // Created on first read, so DisplayUrl can use Value without a null check; the
                // name matches what ParseParameterValues looks for.
                if (controllerParameter == null) controllerParameter = new NavigationParameter { Name = "Controller" };
                return controllerParameter;
            }
            set
            {
                controllerParameter = value;

            }
        }
        [XmlIgnore]
        public NavigationParameter ControllerIdParameter
        {
            get
            {
                if (controllerIdParameter == null) controllerIdParameter = new NavigationParameter { Name = "ID" };
                return controllerIdParameter;
            }
            set => controllerIdParameter = value;

        }

        /// <summary>
        /// Working copy of the non-controller parameters, not serialized and replaced by each
        /// ParseParameterValues call.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<NavigationParameter> ParameterList { get; set; } = new ObservableCollection<NavigationParameter>();


        [XmlAttribute(AttributeName = "basePath")]
        public string BasePath
        {
            get { return basePath; }
            set { basePath = value; PropertyChange(); }
        }
        private string icon;

        private NavigationParameter controllerParameter;
        private NavigationParameter controllerIdParameter;

        [XmlAttribute(AttributeName = "Icon")]
        public string Icon
        {
            get { return icon; }
            set { icon = value; PropertyChange(); }
        }

        [XmlAttribute(AttributeName = "target")]
        public string Target
        {
            get
            { return target; }
            set => SetValue(ref target, value);
        }
    }
}
