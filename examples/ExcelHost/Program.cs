// Does Excel's part: registers and loads the XLL, then lists its functions as the function wizard
// shows them (no arguments) or evaluates one worksheet function (NAME ARG...).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using AddinExpress.MSO;
using MyXLLAddin1;

class Program
{
    static void Main(string[] args)
    {
        // Registration adds the type to ADXXLLModule.RegisteredModules, which the loop below
        // walks.
        XLLModule.RegisterXLL(typeof(XLLModule));
        foreach (Type type in ADXXLLModule.RegisteredModules)
        {
            // Each registered module type is created through its parameterless constructor.
            var module = (ADXXLLModule)Activator.CreateInstance(type);
            try
            {
                // A failure here is only printed. The module's functions are still listed or
                // evaluated.
                module.Initialize();
            }
            catch (Exception e)
            {
                // Excel reports an add-in that fails to load and goes on.
                Console.Error.WriteLine(e.Message);
            }
            // The descriptors add themselves to the container, so the categories are found by type
            // among its components.
            var categories = module.GetContainer().Components.OfType<ADXExcelFunctionCategory>();
            if (args.Length == 0)
            {
                foreach (var category in categories)
                {
                    Console.WriteLine(category.CategoryName);
                    foreach (var function in category.FunctionDescriptors)
                    {
                        Console.WriteLine("  " + function.UnicodeName + ": " + function.Description);
                        foreach (var parameter in function.ParameterDescriptors)
                            Console.WriteLine("    " + parameter.UnicodeName + ": " + parameter.Description);
                    }
                }
                continue;
            }
            // The worksheet name, such as WR, picks the descriptor. An unknown name makes First
            // throw here, outside the try below.
            var descriptor = categories.SelectMany(c => c.FunctionDescriptors).First(f => f.UnicodeName == args[0]);
            // FunctionName names the static method on the non-public nested XLLContainer type. It
            // is static because it is invoked with a null target.
            MethodInfo method = type.GetNestedType("XLLContainer", BindingFlags.NonPublic).GetMethod(descriptor.FunctionName);
            try
            {
                // Arguments are converted by position with the invariant culture, so "1.5" always
                // parses with a dot. Too few arguments throw, and that is caught below.
                object[] values = method.GetParameters()
                    .Select((p, i) => Convert.ChangeType(args[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                Console.WriteLine(method.Invoke(null, values));
            }
            catch (Exception)
            {
                // Any failure, whether in conversion, missing arguments or the function itself,
                // prints Excel's error value.
                Console.WriteLine("#VALUE!");
            }
        }
    }
}
