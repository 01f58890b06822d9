// STAND-IN for WPF's PresentationCore, which Mono does not have. Linked into the test assembly only.
// DPBatchSample (003) has a field of type System.Windows.Media.Color, so under Mono the whole class fails to load.
// When PresentationCore can't be found, this hands the runtime a bare assembly of that name holding an empty
// System.Windows.Media.Color, so the non-WPF parts of such classes can run. It is installed when the test
// assembly loads, before any test can load DPBatchSample (a failed type load stays failed).
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace EvmeLia.Tests
{
    internal static class WpfColorStandIn
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Install()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                if (!e.Name.StartsWith("PresentationCore,")) return null;
                AssemblyBuilder wpf = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(e.Name), AssemblyBuilderAccess.Run);
                wpf.DefineDynamicModule("PresentationCore").DefineType("System.Windows.Media.Color", TypeAttributes.Public | TypeAttributes.Sealed, typeof(ValueType)).CreateType();
                return wpf;
            };
        }
    }
}
