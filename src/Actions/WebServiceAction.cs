/*
 * Configuration for an outgoing web-service call: HTTP method, headers, body, navigation target,
 * request and response content types, timeout, retry count and authorization profile.
 * GetLocalVariables exposes the response code, exception message and data type, plus a Response
 * variable whose kind (Text or Data) and FileType follow the response content type.
 * VariableNameIsInUse and VariableIdInUse scan headers, body and navigation for references, then
 * append the base results. Validate replaces null header and body collections with empty ones in
 * place before checking settings, so calling it can change the object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;
using Silver.Models.SilverModels;
using Silver.Core;
using System;
using Silver.Models.EditModel.CopyAction;
using System.Collections.ObjectModel;

namespace Silver.Models.Actions
{
    public class WebServiceAction : BaseAction, ISetupDepandantAction, ICancelOnErrorAction, IActionExecutionResult, IActionResultFound
    {
        [JsonIgnore]
        public override string DisplayName { get; set; } = "WebService";
        public WebServiceMethods Method { get; set; } = WebServiceMethods.Get;
        [UsesVariableName]
        public SilverParameters HeaderParameters { get; set; } = new SilverParameters();
        public RequestContentType RequestContentType { get; set; } = RequestContentType.ApplicationJson;
        public ResponseContentType ResponseContentType { get; set; } = ResponseContentType.ApplicationJson;
        /// <summary>
        /// Allow-list that Validate checks RequestContentType against; any value outside it is
        /// reported as an Error.
        /// </summary>
        public static readonly IReadOnlyCollection<RequestContentType> SupportedRequestContentTypes = new[]
        {
            RequestContentType.ApplicationJson,
            RequestContentType.ApplicationXml,
            RequestContentType.TextXml,
            RequestContentType.MultipartFormData,
            RequestContentType.ApplicationOctetStream,
        };

        /// <summary>
        /// Allow-list for ResponseContentType. It holds the same ten values that GetLocalVariables
        /// handles, so any value outside it would also get no Response variable.
        /// </summary>
        public static readonly IReadOnlyCollection<ResponseContentType> SupportedResponseContentTypes = new[]
        {
            ResponseContentType.TextPlain,
            ResponseContentType.ApplicationJson,
            ResponseContentType.ApplicationXml,
            ResponseContentType.TextXml,
            ResponseContentType.ApplicationOctetStream,
            ResponseContentType.ImagePng,
            ResponseContentType.ImageJpeg,
            ResponseContentType.ImageGif,
            ResponseContentType.ApplicationPdf,
            ResponseContentType.ApplicationZip,
        };

        [UsesVariableName]
        [UsesVariableId]
        public SilverParameters Body { get; set; } = new SilverParameters();
        /// <summary>
        /// Zero is the default and passes validation; only negative values are rejected.
        /// </summary>
        public int TimeoutDelay { get; set; } = 0;
        /// <summary>
        /// Starts at 1 because Validate rejects anything below 1.
        /// </summary>
        public int NumberOfRetryOnFail { get; set; } = 1;
        public SilverParameter Navigation { get; set; } = new SilverParameter();
        public string AuthorizationProfileId { get; set; }
        [UsesVariableName]
        public bool PostSetupBreakpoint { get; set; }
        public bool CancelOnError { get; set; }
        /// <summary>
        /// Excluded from XML, Newtonsoft and System.Text.Json serialization, so the value is never
        /// saved with the action.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public bool ResultFoundStatus { get; set; }

        public override List<ActionVariableMeta> GetLocalVariables()
        {
            var variables = base.GetLocalVariables();
            variables.Add(new ActionVariableMeta(this, "ResponseCode", "ResponseCode", "ResponseCode", ActionVariableTypes.Number));
            variables.Add(new ActionVariableMeta(this, "ExceptionMessage", "ExceptionMessage", "ExceptionMessage", ActionVariableTypes.Text));
            variables.Add(new ActionVariableMeta(this, "DataType", "DataType", "DataType", ActionVariableTypes.Text));

            // Text-like responses become a Text variable, and binary ones become a Data variable.
            // An enum value not listed in either group adds no Response variable.
            switch (ResponseContentType)
            {
                case ResponseContentType.TextPlain:
                case ResponseContentType.ApplicationJson:
                case ResponseContentType.ApplicationXml:
                case ResponseContentType.TextXml:
                    variables.Add(new ActionVariableMeta(this, "Response", "Response", "Response", ActionVariableTypes.Text)
                    {
                        FileType = ResponseContentType.ToString().ToLower().Replace("text", "").Replace("application", "").Replace("image", "")
                    });
                    break;

                case ResponseContentType.ApplicationOctetStream:
                case ResponseContentType.ImagePng:
                case ResponseContentType.ImageJpeg:
                case ResponseContentType.ImageGif:
                case ResponseContentType.ApplicationPdf:
                case ResponseContentType.ApplicationZip:
                    variables.Add(new ActionVariableMeta(this, "Response", "Response", "Response", ActionVariableTypes.Data)
                    {
                        FileType = ResponseContentType.ToString().ToLower().Replace("image", "").Replace("application", "")
                    });
                    break;
            }

            return variables;
        }

        public override List<VariableInUseLog> VariableNameIsInUse(string variableName, string newVariableName = null)
        {
            var result = new List<VariableInUseLog>();

            // Null collections are replaced by empty ones, so missing headers or body are skipped.
            // Each parameter is passed to the base CheckVariableInUs together with the name of the
            // property it came from, and entries are added to the shared result through ref.
            foreach (var headerParam in HeaderParameters?.Parameters ?? new ObservableCollection<SilverParameter>())
            {
                CheckVariableInUs(headerParam, variableName, nameof(HeaderParameters), ref result, newVariableName);
            }

            foreach (var bodyParam in Body?.Parameters ?? new ObservableCollection<SilverParameter>())
            {
                CheckVariableInUs(bodyParam, variableName, nameof(Body), ref result, newVariableName);
            }
            // Navigation is a single parameter, so it is checked only when present.
            if (Navigation != null)
            {
                CheckVariableInUs(Navigation, variableName, nameof(Navigation), ref result, newVariableName);
            }
            var baseResult = base.VariableNameIsInUse(variableName, newVariableName);
            result.AddRange(baseResult);
            return result;
        }

        public override List<VariableInUseLog> VariableIdInUse(string variableId)
        {
            var result = new List<VariableInUseLog>();
            // Headers, body and navigation are merged into one sequence; a null collection or a
            // null Navigation contributes nothing.
            var parameters = (HeaderParameters?.Parameters ?? new ObservableCollection<SilverParameter>())
                .Concat(Body?.Parameters ?? new ObservableCollection<SilverParameter>())
                .Concat(Navigation == null ? Array.Empty<SilverParameter>() : new[] { Navigation });

            // Null entries are skipped by the null-conditional test. Only IncomingVariables
            // parameters can reference a variable id, and their Value is compared as a string,
            // with one log entry for each match.
            foreach (var item in parameters.Where(x => x?.ParameterType == SilverParameterType.IncomingVariables))
            {
                if (item.Value?.ToString() == variableId)
                {
                    result.Add(new VariableInUseLog
                    {
                        Action = this,
                        PropertyName = nameof(Body),
                        VariableValue = $"Variable is targeted in {DisplayName} {Name}"
                    });
                }
            }

            var baseResult = base.VariableIdInUse(variableId);
            result.AddRange(baseResult);
            return result;
        }
        public override SilverActionResult Validate()
        {
            // Base validation first; the checks below append to the same result.
            var result = base.Validate();

            // Normalizes null collections in place so the checks below can dereference Parameters
            // without null tests.
            HeaderParameters ??= new SilverParameters();
            HeaderParameters.Parameters ??= new ObservableCollection<SilverParameter>();
            Body ??= new SilverParameters();
            Body.Parameters ??= new ObservableCollection<SilverParameter>();

            // A missing Navigation, a null value and whitespace-only text all count as not set.
            if (Navigation is null || string.IsNullOrWhiteSpace(Navigation.Value?.ToString()))
                result.Errors.Add(new Error("Web-service navigation is required.", ActionId));

            if (!SupportedRequestContentTypes.Contains(RequestContentType))
                result.Errors.Add(new Error($"Request content type '{RequestContentType}' is not supported.", ActionId));

            if (!SupportedResponseContentTypes.Contains(ResponseContentType))
                result.Errors.Add(new Error($"Response content type '{ResponseContentType}' is not supported.", ActionId));

            if (TimeoutDelay < 0)
                result.Errors.Add(new Error("Timeout delay cannot be negative.", ActionId));

            if (NumberOfRetryOnFail < 1)
                result.Errors.Add(new Error("Number of tries must be at least 1.", ActionId));

            // Null header entries are dropped before the name checks.
            var enabledHeaders = HeaderParameters.Parameters.Where(x => x is not null).ToList();
            if (enabledHeaders.Any(x => string.IsNullOrWhiteSpace(x.Name)))
                result.Errors.Add(new Error("Every web-service header requires a name.", ActionId));

            // Names are compared case-insensitively, so "Accept" and "accept" count as duplicates.
            // Blank names are excluded here because the check above already reports them.
            if (enabledHeaders
                .Where(x => !string.IsNullOrWhiteSpace(x.Name))
                .GroupBy(x => x.Name, StringComparer.OrdinalIgnoreCase)
                .Any(group => group.Count() > 1))
                result.Errors.Add(new Error("Web-service header names must be unique.", ActionId));

            // Body rules apply only to Post, Put and Patch; other methods may have an empty body.
            if (Method is WebServiceMethods.Post or WebServiceMethods.Put or WebServiceMethods.Patch)
            {
                if (Body.Parameters.Count == 0)
                    result.Errors.Add(new Error("This web-service method requires a body parameter.", ActionId));

                // In multipart bodies, a null entry also counts as a part without a name.
                if (RequestContentType == RequestContentType.MultipartFormData
                    && Body.Parameters.Any(x => x is null || string.IsNullOrWhiteSpace(x.Name)))
                    result.Errors.Add(new Error("Every multipart body parameter requires a name.", ActionId));

                // Only the first body parameter is checked. It must be an IncomingVariables
                // parameter with a non-blank value, otherwise the Error is added.
                if (RequestContentType == RequestContentType.ApplicationOctetStream)
                {
                    var bodyParameter = Body.Parameters.FirstOrDefault();
                    var supportsOctetStream = bodyParameter?.ParameterType == SilverParameterType.IncomingVariables;
                    if (!supportsOctetStream || string.IsNullOrWhiteSpace(bodyParameter?.Value?.ToString()))
                        result.Errors.Add(new Error("An octet-stream body must reference an incoming Data, OledbImage, or File variable.", ActionId));
                }
            }

            return result;
        }
    }
}
