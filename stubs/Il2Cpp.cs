// Stand-in for Il2CppInterop.Runtime, the game's native IL2CPP runtime and its Zenject MonoInstaller wrapper.
// A native object, class or method is a GC handle of its class, its methods or a Method.
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime
{
    public static unsafe class IL2CPP
    {
        private record Method(string Name, int Token);

        private static readonly IntPtr TriggerMessageInstaller = Handle(new[] { Handle(new Method("InstallBindings", 100663297)), Handle(new Method(".ctor", 100663298)) });

        private static IntPtr Handle(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

        internal static T Get<T>(IntPtr pointer) => (T)GCHandle.FromIntPtr(pointer).Target;

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaceName, string className) =>
            $"{assemblyName}/{namespaceName}.{className}" == "ST.StateManagement.Installer.dll/ST.StateManagement.Installer.TriggerMessageInstaller" ? TriggerMessageInstaller : IntPtr.Zero;

        /// <summary>
        /// Does nothing in this stub, whereas IL2CPP's il2cpp_runtime_class_init runs the class's
        /// static initialization.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        public static IntPtr GetIl2CppMethodByToken(IntPtr klass, int token) => Get<IntPtr[]>(klass).FirstOrDefault(method => Get<Method>(method).Token == token);

        public static IntPtr il2cpp_object_new(IntPtr klass) => Handle(klass);

        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) =>
            Get<IntPtr[]>(Get<IntPtr>(obj)).FirstOrDefault(own => Get<Method>(own).Name == Get<Method>(method).Name);

        /// <summary>
        /// Only prints the method's name and the object instead of running native code; a failure
        /// while printing is handed back through exc.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                Console.WriteLine($"{Get<Method>(method).Name} ran on {obj}");
            }
            catch (Exception thrown)
            {
                exc = Handle(thrown);
            }
            return IntPtr.Zero;
        }
    }

    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;
    }

    public class Il2CppException(string message) : Exception(message)
    {
        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
            {
                throw new Il2CppException(IL2CPP.Get<Exception>(returnedException).Message);
            }
        }
    }
}

namespace Zenject
{
    public class MonoInstaller(IntPtr pointer)
    {
        public IntPtr Pointer { get; } = pointer;

        public virtual void InstallBindings()
        {
        }
    }
}
