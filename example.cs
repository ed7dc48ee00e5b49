/*
 * Creates an installer, runs its bindings, then rewraps its pointer and reruns them.
 */
#:project src
using ST.StateManagement.Installer;

var installer = new TriggerMessageInstaller();
installer.InstallBindings();
new TriggerMessageInstaller(installer.Pointer).InstallBindings();
