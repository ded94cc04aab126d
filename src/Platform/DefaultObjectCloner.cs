/*
 * Clones a value through ICloneable when it implements that interface and otherwise returns the
 * same reference. DeepClone and ShallowClone share this logic, so the depth of a copy depends
 * entirely on each type's own Clone.
 */
using System;

namespace Ace.Platform
{
    public class DefaultObjectCloner : IObjectCloner
    {
        public object DeepClone(object value)
        {
            if (value is ICloneable)
            {
                return (value as ICloneable).Clone();
            }

            return value;
        }

        public object ShallowClone(object value)
        {
            if (value is ICloneable)
            {
                return (value as ICloneable).Clone();
            }

            return value;
        }
    }
}
