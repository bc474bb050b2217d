#pragma warning disable
namespace Draberix.Pdv.Mobile.RefitInternalGenerated
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Collections.Generic;
    
    /// <summary>
    /// Marker attribute matched by name so the linker keeps the marked types and members, such as
    /// generated API clients that are reached only through reflection. Internal and sealed so it
    /// never clashes with another assembly's attribute of the same name. AllMembers keeps every
    /// member; Conditional keeps a member only when its declaring type survives.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Interface |
        global::System.AttributeTargets.Property |
        global::System.AttributeTargets.Field |
        global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Struct |
        global::System.AttributeTargets.Enum |
        global::System.AttributeTargets.Constructor |
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        //
        // Summary:
        //     Flag to indicate whether to preserve all members
        public bool AllMembers;
        //
        // Summary:
        //     Flag to indicate whether to preserve this member and conditionally preserve
        //     its conditional dependencies.
        public bool Conditional;
    }
}
#pragma warning restore
