/*
 * Wraps a native IL2CPP class so that managed code can create it and run its binding setup through
 * the runtime. The static constructor looks up the class and two method handles once. The
 * constructors and InstallBindings then invoke those handles on the native object this wrapper
 * points to, and turn any native exception into a managed one.
 */
using System;
using Il2CppInterop.Runtime;
using Zenject;

namespace ST.StateManagement.Installer
{
    public class TriggerMessageInstaller : MonoInstaller
    {
        /// <summary>
        /// Looks up the override for this object's actual native class, so a subclass's
        /// InstallBindings runs, then invokes it with no arguments.
        /// </summary>
        public override unsafe void InstallBindings()
        {
            IntPtr ex = IntPtr.Zero;
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(this.Pointer, NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), this.Pointer, null, ref ex);
            // Throws a managed exception if the native call reported one in ex.
            Il2CppException.RaiseExceptionIfNecessary(ex);
        }

        /// <summary>
        /// Allocates a new native object, hands it to the pointer constructor, then runs the native
        /// parameterless constructor on it.
        /// </summary>
        public unsafe TriggerMessageInstaller() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<TriggerMessageInstaller>.NativeClassPtr))
        {
            IntPtr ex = IntPtr.Zero;
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, this.Pointer, null, ref ex);
            Il2CppException.RaiseExceptionIfNecessary(ex);
        }

        private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        /// <summary>
        /// Both constructors and InstallBindings depend on the class pointer and method handles set
        /// here.
        /// </summary>
        static TriggerMessageInstaller()
        {
            Il2CppClassPointerStore<TriggerMessageInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.StateManagement.Installer.dll", "ST.StateManagement.Installer", "TriggerMessageInstaller");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<TriggerMessageInstaller>.NativeClassPtr);
            NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TriggerMessageInstaller>.NativeClassPtr, 100663297);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<TriggerMessageInstaller>.NativeClassPtr, 100663298);
        }

        /// <summary>
        /// Wraps an existing native object without running its native constructor.
        /// </summary>
        public TriggerMessageInstaller(IntPtr pointer) : base(pointer)
        {
        }
    }
}
