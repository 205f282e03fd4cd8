// Stand-in for the add-in framework's worksheet function descriptors (AddinExpress.MSO), which can't be had here:
// designer components that add themselves to the container they are given, so a host finds them there.
using System.Collections.Generic;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public class ADXExcelFunctionCategory : Component
    {
        public ADXExcelFunctionCategory(IContainer container)
        {
            container.Add(this);
        }

        public string CategoryName { get; set; }

        public List<ADXExcelFunctionDescriptor> FunctionDescriptors { get; } = new List<ADXExcelFunctionDescriptor>();
    }

    public class ADXExcelFunctionDescriptor : Component
    {
        public ADXExcelFunctionDescriptor(IContainer container)
        {
            container.Add(this);
        }

        public string Description { get; set; }

        public string FunctionName { get; set; }

        public string HelpTopicId { get; set; }

        public string UnicodeName { get; set; }

        public List<ADXExcelParameterDescriptor> ParameterDescriptors { get; } = new List<ADXExcelParameterDescriptor>();
    }

    public class ADXExcelParameterDescriptor : Component
    {
        public ADXExcelParameterDescriptor(IContainer container)
        {
            container.Add(this);
        }

        public bool AcceptAsArray { get; set; }

        public string Description { get; set; }

        public string ParameterName { get; set; }

        public string UnicodeName { get; set; }
    }
}
