/*
 * Plain data holders describing a component by name and full name, with an optional dictionary
 * value, an integer and a list of named, typed parameters.
 */
namespace Silver.Models
{
    public class ComponentInfo
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public string? Dictionary { get; set; }
        public int MyProperty { get; set; }
        public List<ComponentInfoParameter> Parameters { get; set; }
    }

    public class ComponentInfoParameter
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
