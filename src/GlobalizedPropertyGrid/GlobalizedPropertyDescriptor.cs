/*
 * Wraps a property's descriptor for the property grid. Every member passes through to the
 * wrapped descriptor; no resource table is looked up yet.
 */
using System;
using System.ComponentModel;

namespace GlobalizedPropertyGrid
{
    /// <summary>
    /// Sits between the property grid and a property's real descriptor. DisplayName and Description
    /// are not overridden, so the grid shows the name and attributes that the base constructor
    /// copied from the wrapped descriptor.
    /// </summary>
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor basePropertyDescriptor;

        /// <summary>
        /// Passing the wrapped descriptor to the base constructor copies its name and attributes.
        /// The field keeps it for the forwarding members below.
        /// </summary>
        public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        /// <summary>
        /// Writes through the wrapped descriptor onto the component the grid hands in, so an edit
        /// reaches the real property.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            basePropertyDescriptor.SetValue(component, value);
        }

        /// <summary>
        /// Forwarded so the grid shows a value in bold exactly as it would for the unwrapped
        /// property.
        /// </summary>
        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }
}
