/*
 * Declares a Preserve marker attribute in a namespace local to this app. It can be placed on
 * classes, interfaces, structs, enums, delegates and members. It carries two public flags and no
 * behavior of its own, and it is excluded from code coverage.
 */
#pragma warning disable

namespace Draberix.Pdv.Mobile.Android.RefitInternalGenerated
{
    using global::System;
    using global::System.Net.Http;

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Class | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Delegate)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// These are public fields, so they can be set as named arguments, for example AllMembers =
        /// true.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}

#pragma warning restore
