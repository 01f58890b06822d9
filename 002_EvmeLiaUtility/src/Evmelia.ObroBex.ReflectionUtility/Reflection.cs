using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Collections;

namespace Evmelia.ObroBex.ReflectionUtility
{
    public static class ReflectionHelper
    {
        const string DOUBLE_DOT = "::";
        const char COMMA = ',';
        const string DOT = ".";
        const string DLL = ".dll";

        /// <summary>
        /// Compares by simple type name only, so types with the same name in different namespaces
        /// also match.
        /// </summary>
        public static bool IsClass(object etty, Type compare)
        {
            Type ettyType = etty.GetType();
            return IsClass(ettyType, compare.Name);
        }

        /// <summary>
        /// Indica si etty es de la clase o clase que hereda del tipo especificado
        /// </summary>
        /// <param name="ettyType"></param>
        /// <param name="compare"></param>
        /// <returns></returns>
        public static bool IsClass(Type ettyType, string compare)
        {
            // Walks ettyType and its base classes and returns true at the first whose Name equals
            // compare. Interfaces are not checked, and a null type gives false. For example, a
            // type derived from Form matches "Form".
            bool esTipo = false;
            Type t = ettyType;
            if ((t != null) && (t.Name == compare))
            {
                esTipo = true;
            }
            else
            {
                while ((t != null) && (esTipo == false))
                {
                    t = t.BaseType;
                    if ((t != null) && (t.Name == compare))
                        esTipo = true;
                }
            }
            return esTipo;
        }

        public static Type[] GetInterface(string interfaceName, string assemblyName, bool skipAbstractTypes)
        {
            List<Type> lstTypes = new List<Type>();
            try
            {
                // Any load or reflection failure is swallowed, and only the types collected before
                // it are returned, often none.
                Assembly asm = Assembly.LoadFrom(assemblyName);

                Type[] types = asm.GetTypes();

                foreach (Type t in types)
                {
                    // GetInterface matches by name, including interfaces implemented through base
                    // types.
                    if (t.GetInterface(interfaceName) != null)
                    {
                        if (skipAbstractTypes)
                        {
                            if (!t.IsAbstract)
                            {
                                lstTypes.Add(t);
                            }
                        }
                        else
                        {
                            lstTypes.Add(t);
                        }
                    }
                }

            }
            catch
            {
            }

            return lstTypes.ToArray();
        }

        public static Type[] GetInterface(string interfaceName, string assemblyName)
        {
            return GetInterface(interfaceName, assemblyName, false);
        }

        public static Type[] GetInterface(string interfaceName, DirectoryInfo directory, bool skipAbstractTypes)
        {
            List<Type> auxTipos = new List<Type>();
            // A null directory means the executable's folder. Both .dll and .exe files are
            // scanned, and files that fail to load contribute nothing.
            DirectoryInfo dir = directory != null ? directory : new DirectoryInfo(Application.StartupPath);
            FileInfo[] dlls = dir.GetFiles("*.dll");
            FileInfo[] exes = dir.GetFiles("*.exe");

            FileInfo[] arearch = new FileInfo[dlls.Length + exes.Length];
            dlls.CopyTo(arearch, 0);
            exes.CopyTo(arearch, dlls.Length);

            foreach (FileInfo arch in arearch)
            {
                auxTipos.AddRange(GetInterface(interfaceName, arch.FullName, skipAbstractTypes));
            }

            return auxTipos.ToArray();
        }

        public static Type[] GetClass(string className, string assemblyName)
        {
            ArrayList types = new ArrayList();

            // Unlike GetInterface, load and reflection errors here reach the caller.
            Assembly asm = Assembly.LoadFrom(assemblyName);

            Type[] tipos = asm.GetTypes();

            foreach (Type t in tipos)
            {
                if (ReflectionHelper.IsClass(t, className))
                {
                    types.Add(t);
                }
            }

            return (Type[])types.ToArray(typeof(Type));
        }

        /// <summary>
        /// Crea una instancia de una clase especificada en assemblyName que se encuentra en el mismo directorio que el ejecutable
        /// </summary>
        /// <param name="assemblyQualifyName">assemblyQualifyName = assemblyName + '[' + .Name del tipo a crear  ']'</param>
        /// <returns></returns>
        public static object CreateInstance(string assemblyQualifyName)
        {
            // Type.GetType returns null for a name it cannot resolve. Activator then throws, the
            // error is shown in a message box and null is returned. The type needs a public
            // parameterless constructor.
            Type tipo = Type.GetType(assemblyQualifyName);
            try
            {
                return Activator.CreateInstance(tipo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + "AssemblyQualifyName:" + assemblyQualifyName);
                return null;
            }
        }

        /// <summary>
        /// Obtiene instancia singleton de una clase especificada en assemblyName que se encuentra en el mismo directorio que el ejecutable
        /// </summary>
        /// <param name="assemblyQualifyName">assemblyQualifyName = assemblyName + '[' + .Name del tipo a crear  ']'</param>
        /// <returns></returns>
        public static object GetSingletonInstance(string assemblyQualifyName)
        {
            Type tipo = Type.GetType(assemblyQualifyName);
            PropertyInfo pi;
            try
            {
                // A public "Instance" property is read as static, with a null target. Without one,
                // a new instance is created.
                pi = tipo.GetProperty("Instance");
                if (pi == null)
                {
                    return Activator.CreateInstance(tipo);
                }
                else
                {
                    return pi.GetValue(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + "AssemblyQualifyName:" + assemblyQualifyName);
                return null;
            }
        }

        /// <summary>
        /// Crea una instancia de una clase especificada en assemblyName que se encuentra en el mismo directorio que el ejecutable
        /// </summary>
        /// <param name="assemblyQualifyName">assemblyQualifyName = assemblyName + '[' + .Name del tipo a crear  ']'</param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object CreateInstance(string assemblyQualifyName, object[] args)
        {
            Type tipo = Type.GetType(assemblyQualifyName);
            // No error handling here: an unresolved name or a missing matching constructor throws
            // to the caller.
            return Activator.CreateInstance(tipo, args);
        }

        public static object InvokeMemberDoubleDot(string method, object[] pars)
        {
            // Expects "Assembly::Class::Method". For example, "MyLib::Tools::Run" resolves
            // "MyLib.Tools, MyLib" and calls Run on a new instance. Fewer than three parts throws
            // IndexOutOfRangeException.
            string[] meth = method.Split(new string[] { DOUBLE_DOT }, StringSplitOptions.None);

            string fullname = meth[0] + DOT + meth[1] + ", " + meth[0];
            Type tipo = Type.GetType(fullname);
            object objto = Activator.CreateInstance(tipo);
            return tipo.InvokeMember(meth[2], BindingFlags.InvokeMethod, null, objto, pars);
        }

        public static object InvokeStaticMemberDoubleDot(string method, object[] pars)
        {
            string[] meth = method.Split(new string[] { DOUBLE_DOT }, StringSplitOptions.None);

            string fullname = meth[0] + DOT + meth[1] + ", " + meth[0];
            Type tipo = Type.GetType(fullname);
            // Same format, but the method is static and called without an instance. Looking it up
            // by name alone throws AmbiguousMatchException if it is overloaded.
            return tipo.GetMethod(meth[2]).Invoke(null, pars);
        }

        public static Assembly GetAssembly(string fullyQualifiedClassName, out string className)
        {
            // Expects "ClassName, AssemblyName". For example, "Ns.Foo, MyLib" returns "Ns.Foo" in
            // className and loads MyLib.dll from the base directory, or else from its bin
            // subfolder. Without a comma, the index 1 lookup throws.
            string[] completeclass = fullyQualifiedClassName.Split(COMMA);

            // Primer intento, busco el dll junto con el ejecutable
            string dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, completeclass[1].Trim() + DLL);            
            
            // Segundo intento, busco el dll en la carpeta bin
            if(!File.Exists(dllPath))
                dllPath= Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\" + completeclass[1].Trim() + DLL);            

            className = completeclass[0].Trim();        

            return Assembly.LoadFrom(dllPath);
        }

        /// <summary>
        /// Obtiene el assembly especificado en assemblyName que se encuentra en el mismo directorio que el ejecutable
        /// </summary>
        /// <param name="assemblyName">assemblyName</param>
        /// <returns></returns>
        public static Assembly GetAssembly(string assemblyName)
        {
            // Primer intento, busco el dll junto con el ejecutable
            string dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName + DLL);

            // Segundo intento, busco el dll en la carpeta bin
            if (!File.Exists(dllPath))
                dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\" + assemblyName + DLL);            

            // If neither location has the file, LoadFrom fails on the bin path. assemblyName is
            // given without the .dll extension.
            return Assembly.LoadFrom(dllPath);
        }
    }
}
